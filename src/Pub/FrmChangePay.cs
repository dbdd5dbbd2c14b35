/*
 * Rebate-style payment for the exchange balance. chgAmt serves as both the balance read by the
 * base form and the amount it returns.
 */
namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 换购余额付款：chgAmt 进为会员的换购余额，确定后为本次付的金额
    /// </summary>
    public class FrmChangePay : FrmPayAmt
    {
        public decimal orderAmt { get; set; }
        public decimal chgAmt { get; set; }

        public FrmChangePay() : base("换购余额付款", "换购余额")
        {
            balance = () => chgAmt;
            order = () => orderAmt;
            // Overwrites the balance, so after Cancel chgAmt still holds the original balance.
            take = amt => chgAmt = amt;
        }
    }
}
