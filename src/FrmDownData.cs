using System.Windows.Forms;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 数据下载（微付账户的议题完成）
    /// </summary>
    public class FrmDownData : Form
    {
        public FrmDownData()
        {
            Text = "数据下载";
        }
    }
}
