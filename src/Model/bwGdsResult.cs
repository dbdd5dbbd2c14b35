/*
 * Item data looked up by barcode in the public barcode library.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 公共条码库的商品
    /// </summary>
    public class bwGdsResult
    {
        public string item_barcode { get; set; }
        public string item_name { get; set; }
        public string unit_no { get; set; }
        public string item_size { get; set; }
    }
}
