/*
 * Query filter with softId and branchNo plus the page number and page size; nothing here checks
 * that either is positive.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 选商品查询条件
    /// </summary>
    public class PDPIItemInfoParam
    {
        public int softId { get; set; }
        public string branchNo { get; set; }
        /// <summary>页码，从 1 开始</summary>
        public int iIndex { get; set; }
        /// <summary>每页条数</summary>
        public int iPage { get; set; }
    }
}
