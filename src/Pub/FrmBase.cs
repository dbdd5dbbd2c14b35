using System.Windows.Forms;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 窗体基类：窗体先收到按键（Esc 等快捷键）
    /// </summary>
    public class FrmBase : Form
    {
        public FrmBase()
        {
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
        }

        /// <summary>
        /// 对话框按 Esc 关闭（窗体自己处理了 Esc 时不再关）
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Escape && Modal)
                Close();
        }
    }
}
