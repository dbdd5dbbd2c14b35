/*
 * Item master record. It holds ids, barcode and sub number, name, unit and size, purchase and sale
 * prices, and several flags kept as two-character strings. Among these flags, item_flag marks
 * weighed and counted items apart from normal ones.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 商品档案
    /// </summary>
    public class bi_item
    {
        public int item_id { get; set; }
        public int softid { get; set; }
        public string item_barcode { get; set; }
        public string item_subno { get; set; }
        public string item_name { get; set; }
        public string unit_no { get; set; }
        public string item_size { get; set; }
        /// <summary>
        /// Prices are decimals, so there is no binary rounding.
        /// </summary>
        public decimal in_prc { get; set; }
        public decimal sale_prc { get; set; }
        public decimal lowsale_prc { get; set; }
        /// <summary>00 普通 01 称重 02 计份</summary>
        public string item_flag { get; set; }
        /// <summary>
        /// Flags are strings, not booleans; compare them as text.
        /// </summary>
        public string zk_flag { get; set; }
        public string stock_flag { get; set; }
        public string cs_flag { get; set; }
        public string itemcs_flag { get; set; }
        public decimal unit_factor { get; set; }
        public int color_id { get; set; }
        public int cm_id { get; set; }
        public string sup_no { get; set; }
        public string cls_no { get; set; }
        public string brand_no { get; set; }
        public string parent_no { get; set; }
    }
}
