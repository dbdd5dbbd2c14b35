/*
 * Query filter for the paged item list.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 商品列表查询条件
    /// </summary>
    public class bi_itemparam
    {
        /// <summary>条码/货号/名称，空时不限</summary>
        public string sechkey { get; set; }
        /// <summary>
        /// Parent item number filter.
        /// </summary>
        public string parent_no { get; set; }
        /// <summary>企业ID</summary>
        public int sortid { get; set; }
        /// <summary>页码，从 1 开始</summary>
        public int pageIndex { get; set; }
        /// <summary>
        /// Rows per page, paired with the 1-based pageIndex.
        /// </summary>
        public int pageSize { get; set; }
        /// <summary>类别编码前缀，* 为全部</summary>
        public string itemCls { get; set; }
    }
}
