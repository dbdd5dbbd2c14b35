// Stand-in for the payment gateways (支付网关替身), not the real services: Alipay and WeChat scan pay, the wallet's
// (微付) scan pay and the bank-card acquirer. A well-formed code gets a paid trade id, anything else a refusal.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// The pay way a customer's code belongs to: 400 Alipay (25-30 and 14-22 digits more), 500 WeChat (10-15 and
        /// 16 digits more), 300 a bank card (13-19 digits, Luhn check digit); null for none
        /// </summary>
        static string CodeWay(string code)
        {
            if (Regex.IsMatch(code, @"^(2[5-9]|30)\d{14,22}$")) return "400";
            if (Regex.IsMatch(code, @"^1[0-5]\d{16}$")) return "500";
            if (!Regex.IsMatch(code, @"^\d{13,19}$")) return null;
            int sum = code.Reverse().Select((c, i) => { int d = (c - '0') * (i % 2 == 1 ? 2 : 1); return d > 9 ? d - 9 : d; }).Sum();
            return sum % 10 == 0 ? "300" : null;
        }

        /// <summary>
        /// {softid, pay_way, auth_code, total_amt, sheet_no}: charges the code. pay_way 400/500 takes only its own
        /// codes, 502 (the wallet) an Alipay or WeChat code, "" any scan code (the answer names its way), 300 a card;
        /// a scan code pays once, a card may refund (negative amount). Answer {trade_no, pay_way}.
        /// </summary>
        public static Result GatewayPay(JObject body)
        {
            string way = body.Value<string>("pay_way") ?? "", code = (body.Value<string>("auth_code") ?? "").Trim();
            decimal amt = body.Value<decimal>("total_amt");
            string codeWay = CodeWay(code);
            bool fits = way == "" || way == "502" ? codeWay == "400" || codeWay == "500" : codeWay == way;
            if (!fits) return Fail("付款码无效");
            if (way == "300" ? amt == 0 : amt <= 0) return Fail("金额无效");
            if (way != "300" && DbHelper.Scalar("SELECT COUNT(*) FROM gw_trade WHERE auth_code = ?", code).ToString() != "0")
                return Fail("付款码已使用");
            string payWay = way == "" ? codeWay : way;
            string trade = payWay + DateTime.Now.ToString("yyyyMMddHHmmss") + (Convert.ToInt64(DbHelper.Scalar("SELECT COUNT(*) FROM gw_trade")) + 1).ToString("000000");
            DbHelper.Execute("INSERT INTO gw_trade (trade_no, softid, pay_way, auth_code, total_amt, sheet_no, pay_time) VALUES (?, ?, ?, ?, ?, ?, ?)",
                trade, body.Value<long>("softid"), payWay, code, amt, body.Value<string>("sheet_no"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return Ok(new { trade_no = trade, pay_way = payWay });
        }
    }
}
