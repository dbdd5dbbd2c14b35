// Stand-in for the cloud back end (云端服务替身): members (vip_info).
using System.Linq;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {softid, card_no}: the member whose card number (or member number) it is
        /// </summary>
        public static Result GetVipInfo(JObject body)
        {
            string card = body.Value<string>("card_no");
            var row = Rows("SELECT vip_no, card_no, vip_name, vip_pass, chg_amt, retu_amt, is_spare, spare_amt, least_amt, is_integral, vip_integral, can_credit, credit_amt FROM vip_info WHERE softid = ? AND (card_no = ? OR vip_no = ?)",
                body.Value<long>("softid"), card, card).FirstOrDefault();
            return row == null ? Fail("会员卡不存在") : Ok(row);
        }
    }
}
