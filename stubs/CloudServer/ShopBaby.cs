// Stand-in for the ShopBaby (店宝贝) coupon service, not the real one: a coupon is redeemed once.
using System;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {coupon_no, sheet_no}: redeems the coupon for the sale; an unknown or used coupon is refused
        /// </summary>
        public static Result ShopBabyCouponUse(JObject body)
        {
            string coupon = body.Value<string>("coupon_no");
            object used = DbHelper.Scalar("SELECT use_flag FROM sb_coupon WHERE coupon_no = ?", coupon);
            if (used == null) return Fail("卡券不存在");
            if (DbHelper.Execute("UPDATE sb_coupon SET use_flag = '1', sheet_no = ?, use_date = ? WHERE coupon_no = ? AND use_flag = '0'",
                body.Value<string>("sheet_no"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), coupon) == 0)
                return Fail("卡券已核销");
            return Ok(coupon);
        }
    }
}
