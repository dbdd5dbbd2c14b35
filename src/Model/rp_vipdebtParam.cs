/*
 * Query for a member's unpaid signed-for amount.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 会员已签帐金额查询
    /// </summary>
    public class rp_vipdebtParam
    {
        public int softid { get; set; }
        public string vip_no { get; set; }
    }
}
