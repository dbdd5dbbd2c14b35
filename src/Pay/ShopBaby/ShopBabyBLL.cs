/*
 * Redeems a coupon through the cloud and turns the generic Result into a return_code and message
 * pair. The anonymous property names are the JSON field names sent.
 */
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Cloud.POS.Pay.ShopBaby
{
    /// <summary>
    /// 店宝贝卡券
    /// </summary>
    public class ShopBabyBLL
    {
        /// <summary>
        /// 核销卡券（云端），成功时 return_code 为 SUCCESS
        /// </summary>
        public ShopBabyResult ShopBabyCouponUse(string couponNo, string sheetNo)
        {
            var r = PosProxy.Post("ShopBabyCouponUse", new { coupon_no = couponNo, sheet_no = sheetNo });
            // return_msg carries errMsg whether or not the call succeeded.
            return new ShopBabyResult { return_code = r.bResult ? "SUCCESS" : "FAIL", return_msg = r.errMsg };
        }
    }

    public class ShopBabyResult
    {
        public string return_code { get; set; }
        public string return_msg { get; set; }
    }
}
