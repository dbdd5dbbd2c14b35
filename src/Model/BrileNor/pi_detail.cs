/*
 * Holds one purchase receipt line as settable properties. Every number is non-nullable, so an
 * unset quantity, price or pack size reads as 0, not null. The pack fields and the quantity fields
 * are independent values; nothing here keeps them consistent with each other.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 采购入库单明细：org_ 为进价，real_prc/sub_amt 为实价
    /// </summary>
    public class pi_detail
    {
        public int softid { get; set; }
        public string sheet_no { get; set; }
        public int sheet_sort { get; set; }
        public int item_id { get; set; }
        public string input_bar { get; set; }
        public decimal zk_rate { get; set; }
        public string unit_no { get; set; }
        public decimal in_qty { get; set; }
        public decimal sub_qty { get; set; }
        public decimal give_qty { get; set; }
        public decimal org_prc { get; set; }
        public decimal org_amt { get; set; }
        public decimal real_prc { get; set; }
        public decimal sub_amt { get; set; }
        public decimal curr_pack { get; set; }
        public decimal max_pack { get; set; }
        public decimal max_qty { get; set; }
    }
}
