using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 等待提示窗体
    /// </summary>
    public class FrmWait : Form
    {
        public FrmWait(string message)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(300, 80);
            BackColor = Color.FromArgb(50, 50, 50);
            ShowInTaskbar = false;
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 12F) });
        }
    }
}
