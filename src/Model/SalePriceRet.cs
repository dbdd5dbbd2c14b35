/*
 * Price is nullable, so a result can carry a flag with no price.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 门店价查询结果
    /// </summary>
    public class SalePriceRet
    {
        public bool bResult { get; set; }
        public decimal? Price { get; set; }
    }
}
