using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 等待窗口：后台工作时以模态显示提示文字，工作完成后由调用方关闭
    /// </summary>
    public class FrmWait : Form
    {
        public FrmWait(string message)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(300, 90);
            BackColor = Color.FromArgb(0, 154, 229);
            Text = message;
            Controls.Add(new ProgressBar { Dock = DockStyle.Bottom, Height = 12, Style = ProgressBarStyle.Marquee });
            Controls.Add(new Label
            {
                Text = message,
                Dock = DockStyle.Fill,
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134)
            });
        }
    }
}
