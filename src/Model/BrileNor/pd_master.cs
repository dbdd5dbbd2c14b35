/*
 * Holds a stocktake sheet header; both dates are plain strings, so nothing here parses or checks
 * their format.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 库存盘点单主表
    /// </summary>
    public class pd_master
    {
        public int? softid { get; set; }
        public string sheet_no { get; set; }
        public string branch_no { get; set; }
        public string oper_id { get; set; }
        public string oper_date { get; set; }
        public string pay_date { get; set; }
        public string m_memo { get; set; }
    }
}
