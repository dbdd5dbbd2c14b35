using System.Windows.Forms;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 选择下发的条码秤型号与地址（条码秤的议题完成）
    /// </summary>
    public class FrmEbDown : Form
    {
        public string scalgeEBDownName;
        public string ip;

        public FrmEbDown()
        {
            Text = "条码秤";
        }
    }
}
