using System.Drawing;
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
            Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            StartPosition = FormStartPosition.CenterScreen;
            KeyPreview = true;
        }
    }
}
