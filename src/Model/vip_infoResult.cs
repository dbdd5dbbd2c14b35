namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 会员信息（云端查询结果）
    /// </summary>
    public class vip_infoResult
    {
        public string vip_no { get; set; }
        public string vip_pass { get; set; }
        /// <summary>换购余额</summary>
        public decimal chg_amt { get; set; }
        /// <summary>返利余额</summary>
        public decimal retu_amt { get; set; }
        /// <summary>1 启用储值</summary>
        public string is_spare { get; set; }
        public decimal? spare_amt { get; set; }
        /// <summary>储值最低保留金额</summary>
        public decimal least_amt { get; set; }
        /// <summary>1 累计积分</summary>
        public string is_integral { get; set; }
        public decimal? vip_integral { get; set; }
        /// <summary>0 不可签帐</summary>
        public string can_credit { get; set; }
        /// <summary>信誉额度</summary>
        public decimal credit_amt { get; set; }
    }
}
