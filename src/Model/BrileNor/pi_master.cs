/*
 * Holds a purchase receipt sheet header. sheet_amt is a separate value and is not computed from
 * any detail lines. Both dates are strings with no format enforced.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 采购入库单主表
    /// </summary>
    public class pi_master
    {
        public int softid { get; set; }
        public string sheet_no { get; set; }
        public string sup_no { get; set; }
        public decimal sheet_amt { get; set; }
        public string deal_man { get; set; }
        public string branch_no { get; set; }
        public string oper_id { get; set; }
        public string oper_date { get; set; }
        public string pay_date { get; set; }
        /// <summary>0 未审核</summary>
        public string approve_flag { get; set; }
        public string m_memo { get; set; }
    }
}
