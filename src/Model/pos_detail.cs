/*
 * One line of a sale. It links to its sheet by sheet_no and to the item by item_id.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 销售单明细行
    /// </summary>
    public class pos_detail
    {
        public string sheet_no { get; set; }
        public int flow_id { get; set; }
        public int item_id { get; set; }
        public string item_barcode { get; set; }
        public string item_name { get; set; }
        public decimal item_qty { get; set; }
        /// <summary>原价（折扣前）</summary>
        public decimal org_prc { get; set; }
        /// <summary>
        /// Differs from org_prc when a discount applies.
        /// </summary>
        public decimal sale_prc { get; set; }
        public decimal sale_amt { get; set; }
        /// <summary>
        /// Nullable, unlike sale_amt, so it may be absent.
        /// </summary>
        public decimal? real_amt { get; set; }
        public decimal? vip_integral { get; set; }
        public string sale_memo { get; set; }
        /// <summary>
        /// Kept as text, not DateTime.
        /// </summary>
        public string oper_date { get; set; }
    }
}
