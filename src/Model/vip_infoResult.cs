/*
 * Member account data from the cloud. Flags are text, as in "1" or "0". FrmPayScan shows spare_amt
 * minus least_amt as the usable stored value; for example, 500 minus 50 gives 450. FrmVipDebt uses
 * credit_amt as the credit limit.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 云端会员资料（按卡号查询的结果）
    /// </summary>
    public class vip_infoResult
    {
        public string vip_no { get; set; }
        public string card_no { get; set; }
        public string vip_name { get; set; }
        public string vip_pass { get; set; }
        /// <summary>换购余额</summary>
        public decimal chg_amt { get; set; }
        /// <summary>返利余额</summary>
        public decimal retu_amt { get; set; }
        /// <summary>"1" 可储值</summary>
        public string is_spare { get; set; }
        /// <summary>储值余额</summary>
        public decimal? spare_amt { get; set; }
        /// <summary>储值最低保留金额</summary>
        public decimal least_amt { get; set; }
        /// <summary>"1" 积分</summary>
        public string is_integral { get; set; }
        /// <summary>积分余额</summary>
        public decimal? vip_integral { get; set; }
        /// <summary>"0" 不可签帐</summary>
        public string can_credit { get; set; }
        /// <summary>签帐额度</summary>
        public decimal credit_amt { get; set; }
    }
}
