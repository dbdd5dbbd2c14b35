/*
 * Charges to a member's credit account. The available amount is the credit limit minus the unpaid
 * signed amount; for example, 1000 minus 300 gives 700. The amount charged comes back in chgAmt.
 */
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 会员签帐：可签的是信誉额度减去已签帐未还的金额
    /// </summary>
    public class FrmVipDebt : FrmPayAmt
    {
        public decimal orderAmt { get; set; }
        /// <summary>已签帐未还的金额</summary>
        public decimal alDebt { get; set; }
        /// <summary>本次签帐金额</summary>
        public decimal chgAmt { get; set; }

        public FrmVipDebt(vip_infoResult vipInfo) : base("会员签帐", "可签帐额度")
        {
            // Read live, so alDebt must be set before the form loads; vipInfo must not be null.
            balance = () => vipInfo.credit_amt - alDebt;
            order = () => orderAmt;
            take = amt => chgAmt = amt;
        }
    }
}
