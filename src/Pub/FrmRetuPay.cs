/*
 * Payment from the rebate balance. retuAmt is the balance going in and the amount paid coming out.
 */
namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 返利余额付款：retuAmt 进为会员的返利余额，确定后为本次付的金额
    /// </summary>
    public class FrmRetuPay : FrmPayAmt
    {
        public decimal orderAmt { get; set; }
        public decimal retuAmt { get; set; }

        public FrmRetuPay() : base("返利余额付款", "返利余额")
        {
            balance = () => retuAmt;
            order = () => orderAmt;
            // After Cancel, retuAmt still holds the balance.
            take = amt => retuAmt = amt;
        }
    }
}
