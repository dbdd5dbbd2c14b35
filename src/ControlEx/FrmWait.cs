using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 等待框：显示提示文字与滚动条，后台工作结束后关闭
    /// </summary>
    public class FrmWait : Form
    {
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 14 };

        public FrmWait(string text)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(300, 80);
            BackColor = Color.White;
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 10.5F) });
            Controls.Add(bar);
        }

        public void StopLoading()
        {
            bar.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// 关闭等待框
        /// </summary>
        public void CloseForm()
        {
            if (!IsDisposed) Close();
        }
    }
}
