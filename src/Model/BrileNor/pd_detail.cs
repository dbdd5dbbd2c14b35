/*
 * Holds one stocktake line; every field is nullable, so an unset count or amount reads as null
 * rather than 0 and can be told apart from a real zero.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 库存盘点单明细：stock_qty 账面库存，real_qty 盘点数
    /// </summary>
    public class pd_detail
    {
        public int? softid { get; set; }
        public string sheet_no { get; set; }
        public int? item_id { get; set; }
        public string chg_flag { get; set; }
        public int? sheet_sort { get; set; }
        public decimal? stock_qty { get; set; }
        public decimal? real_qty { get; set; }
        public decimal? real_prc { get; set; }
        public decimal? real_amt { get; set; }
    }
}
