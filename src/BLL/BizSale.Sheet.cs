using System.Collections.Generic;
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    public partial class BizSale
    {
        /// <summary>
        /// 本机保存的一张销售单（按单退货、换购的原单）与其商品行；没有时返回 null
        /// </summary>
        public static pos_master GetSaleSheet(string sheetNo, out List<pos_detail> details)
        {
            details = DbHelper.Query<pos_detail>("SELECT * FROM pos_detail WHERE sheet_no = ? ORDER BY flow_id", sheetNo);
            return DbHelper.Query<pos_master>("SELECT * FROM pos_master WHERE sheet_no = ? AND sheet_type = ?", sheetNo, ((int)SellWay.Sale).ToString()).FirstOrDefault();
        }
    }
}
