// Stand-in for the cloud back end (云端服务替身): members' stored value, credit (debt) and what an uploaded sale
// changes on the member (stored value, exchange and rebate balances, debt, points).
using System.Collections.Generic;
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {softid, card_no, vip_pass, pay_amt, sheet_no}: a stored-value payment checked against the card's password
        /// and its balance above least_amt, which caps the amount (a negative amount refunds to the card). Answer
        /// {vipin_id, pay_amt}; the balance changes when the sale is uploaded.
        /// </summary>
        public static Result VipSparePay(JObject body)
        {
            long softid = body.Value<long>("softid");
            string card = body.Value<string>("card_no");
            var vip = Rows("SELECT vip_no, vip_pass, is_spare, spare_amt - least_amt AS usable FROM vip_info WHERE softid = ? AND (card_no = ? OR vip_no = ?)", softid, card, card).FirstOrDefault();
            if (vip == null) return Fail("会员卡不存在");
            if ((vip["vip_pass"] as string ?? "") != (body.Value<string>("vip_pass") ?? "")) return Fail("会员密码错误");
            if ((string)vip["is_spare"] != "1") return Fail("会员卡未开通储值");
            decimal amt = body.Value<decimal>("pay_amt"), usable = System.Convert.ToDecimal(vip["usable"]);
            if (amt > 0 && usable <= 0) return Fail("储值余额不足");
            if (amt > usable) amt = usable;
            DbHelper.Execute("INSERT INTO vip_spareflow (softid, vip_no, sheet_no, pay_amt) VALUES (?, ?, ?, ?)", softid, vip["vip_no"], body.Value<string>("sheet_no"), amt);
            return Ok(new { vipin_id = DbHelper.Scalar("SELECT MAX(vipin_id) FROM vip_spareflow").ToString(), pay_amt = amt });
        }

        /// <summary>
        /// {softid, vip_no}: what the member owes on credit
        /// </summary>
        public static Result SelectVipDebt(JObject body)
        {
            return Ok(DbHelper.Scalar("SELECT COALESCE(SUM(debt_amt), 0) FROM vip_debt WHERE softid = ? AND vip_no = ?", body.Value<long>("softid"), body.Value<string>("vip_no")));
        }

        /// <summary>
        /// What a newly uploaded sale changes on its member: stored value (200, by the paying card), exchange (202)
        /// and rebate (203) balances, credit (102) and the lines' points
        /// </summary>
        static IEnumerable<KeyValuePair<string, object[]>> VipChanges(string softid, JObject master, JToken pays, JToken details)
        {
            string vip = master.Value<string>("vip_no");
            const string where = " WHERE softid = ? AND vip_no = ?";
            foreach (JObject p in (pays as JArray ?? new JArray()).Children<JObject>())
            {
                decimal amt = p.Value<decimal?>("pay_amt") ?? 0;
                string card = p.Value<string>("card_no");
                switch (p.Value<string>("pay_way"))
                {
                    case "200":
                        yield return Sql("UPDATE vip_info SET spare_amt = spare_amt - ? WHERE softid = ? AND (card_no = ? OR vip_no = ?)", amt, softid, card, card);
                        yield return Sql("UPDATE vip_spareflow SET flag = '1' WHERE vipin_id = ?", p.Value<string>("vipin_id"));
                        break;
                    case "202": yield return Sql("UPDATE vip_info SET chg_amt = chg_amt - ?" + where, amt, softid, vip); break;
                    case "203": yield return Sql("UPDATE vip_info SET retu_amt = retu_amt - ?" + where, amt, softid, vip); break;
                    case "102": yield return Sql("INSERT INTO vip_debt (softid, vip_no, sheet_no, debt_amt) VALUES (?, ?, ?, ?)", softid, vip, master.Value<string>("sheet_no"), amt); break;
                }
            }
            decimal points = (details as JArray ?? new JArray()).Sum(d => d.Value<decimal?>("vip_integral") ?? 0);
            if (!string.IsNullOrEmpty(vip) && points != 0)
                yield return Sql("UPDATE vip_info SET vip_integral = vip_integral + ?" + where + " AND is_integral = '1'", points, softid, vip);
        }

        static KeyValuePair<string, object[]> Sql(string sql, params object[] args)
        {
            return new KeyValuePair<string, object[]>(sql, args);
        }
    }
}
