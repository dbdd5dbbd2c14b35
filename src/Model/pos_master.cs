/*
 * Header of a sale sheet. Ids, type and status are kept as strings, and the amounts are nullable.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 销售单头
    /// </summary>
    public class pos_master
    {
        public string sheet_no { get; set; }
        /// <summary>
        /// A string here, while the request parameter classes use int.
        /// </summary>
        public string softid { get; set; }
        public string branch_no { get; set; }
        public string deal_no { get; set; }
        public string jh_no { get; set; }
        public string oper_id { get; set; }
        public string oper_date { get; set; }
        public string oper_txt { get; set; }
        /// <summary>(int)SellWay；11 换购退货，31 换购的原单退货</summary>
        public string sheet_type { get; set; }
        public string appr_flag { get; set; }
        /// <summary>
        /// Totals are nullable, so a reader must handle missing values.
        /// </summary>
        public decimal? pay_amt { get; set; }
        public decimal? org_amt { get; set; }
        public decimal? real_amt { get; set; }
        public decimal? ml_amt { get; set; }
        public string vip_no { get; set; }
        public string org_sheet { get; set; }
        public string pos_memo { get; set; }
    }
}
