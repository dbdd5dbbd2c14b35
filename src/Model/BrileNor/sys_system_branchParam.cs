/*
 * Pairs a softid and branch_no with the bwPayNo and bwPayPwd account strings.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 门店微付账户
    /// </summary>
    public class sys_system_branchParam
    {
        public int softid { get; set; }
        public string branch_no { get; set; }
        public string bwPayNo { get; set; }
        public string bwPayPwd { get; set; }
    }
}
