/*
 * Pairs an item's ids, codes and names with its stock and two prices. Every number is
 * non-nullable, so a missing stock or price reads as 0.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 盘点、采购选商品：商品与本门店库存
    /// </summary>
    public class PDPIItemInfo
    {
        public int itemId { get; set; }
        public int softId { get; set; }
        public string subNo { get; set; }
        public string itemName { get; set; }
        public string barcode { get; set; }
        public string size { get; set; }
        public string unit { get; set; }
        public decimal stock { get; set; }
        public decimal salePice { get; set; }
        public decimal inPrice { get; set; }
    }
}
