/*
 * One payment line of a sale.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 销售单付款行
    /// </summary>
    public class pos_pay
    {
        public string sheet_no { get; set; }
        /// <summary>
        /// Orders the payment lines within one sheet.
        /// </summary>
        public int sheet_sort { get; set; }
        public string pay_way { get; set; }
        /// <summary>00 零额，01 付款，04 自动抹零，05 手动抹零，06 预付</summary>
        public string pay_type { get; set; }
        public decimal? pay_amt { get; set; }
        public string card_no { get; set; }
        /// <summary>
        /// FrmPayScan takes payId from trade_no, or from vipin_id when trade_no is null.
        /// </summary>
        public string trade_no { get; set; }
        public string pay_memo { get; set; }
        public string vipin_id { get; set; }
        public string softid { get; set; }
        public string oper_date { get; set; }
    }
}
