/*
 * Holds one payment's card number, pay type string and amount paid.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 已付的一笔：卡号、付款方式、金额
    /// </summary>
    public class PayInfo
    {
        public string CardNo { get; set; }
        public string PayType { get; set; }
        public decimal Paid { get; set; }
    }
}
