using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 商品档案（bi_item）
    /// </summary>
    public class BizItemInfo
    {
        public bi_item GetItemInfo(string itemId)
        {
            return DbHelper.Query<bi_item>("SELECT * FROM bi_item WHERE item_id = ?", itemId.ToIntEx()).FirstOrDefault();
        }

        public bi_item GetItemInfoByBarcode(string barcode)
        {
            return DbHelper.Query<bi_item>("SELECT * FROM bi_item WHERE item_barcode = ?", barcode).FirstOrDefault();
        }

        /// <summary>
        /// 自动拆分商品的主商品，没有时返回 0
        /// </summary>
        public int GetAutoSplitInfo(int itemId)
        {
            return DbHelper.Scalar("SELECT parent_item_id FROM bi_item_split WHERE item_id = ?", itemId).ToIntEx();
        }
    }
}
