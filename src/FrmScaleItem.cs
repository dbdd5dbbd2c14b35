using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 商品下发条码秤（条码秤的议题完成）
    /// </summary>
    public class FrmScaleItem : Form
    {
        public FrmScaleItem(bi_item item, int a, int b)
        {
            Text = "下发电子秤";
        }
    }
}
