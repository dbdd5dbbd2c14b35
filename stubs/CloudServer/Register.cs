// Stand-in for the cloud back end (云端服务替身): the registration service, not the real one. Tokens, the
// captcha text per token, SMS codes (printed on this console instead of sent to the phone) and the password reset.
using System;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        static readonly Random regRnd = new Random();
        /// <summary>
        /// 短信验证码的有效秒数
        /// </summary>
        const int SmsSeconds = 300;

        static string RegDigits(int n)
        {
            lock (regRnd)
            {
                string s = "";
                for (int i = 0; i < n; i++) s += regRnd.Next(10);
                return s;
            }
        }

        static long RegNow { get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); } }

        /// <summary>
        /// {softid}: a new token
        /// </summary>
        public static Result GetEmpToken(JObject body)
        {
            string token = Guid.NewGuid().ToString("N");
            DbHelper.Execute("INSERT INTO reg_token (token, softid) VALUES (?, ?)", token, body.Value<long?>("softid") ?? 0);
            return Ok(token);
        }

        /// <summary>
        /// {token}: a new captcha text for the token (the till draws it)
        /// </summary>
        public static Result GetCheckCode(JObject body)
        {
            string code = RegDigits(4);
            if (DbHelper.Execute("UPDATE reg_token SET check_code = ? WHERE token = ?", code, body.Value<string>("token")) == 0)
                return Fail("令牌无效");
            return Ok(code);
        }

        /// <summary>
        /// The token's captcha must be the one given; null when it is
        /// </summary>
        static string CheckCaptcha(string token, string checkCode)
        {
            object code = DbHelper.Scalar("SELECT check_code FROM reg_token WHERE token = ?", token);
            if (code == null) return "令牌无效";
            return string.IsNullOrEmpty(checkCode) || code as string != checkCode ? "图形验证码错误" : null;
        }

        /// <summary>
        /// {token, checkCode, mobile}: an SMS code to a registered phone
        /// </summary>
        public static Result GetMobileCode(JObject body)
        {
            string token = body.Value<string>("token"), mobile = body.Value<string>("mobile");
            string err = CheckCaptcha(token, body.Value<string>("checkCode"));
            if (err != null) return Fail(err);
            if (DbHelper.Scalar("SELECT COUNT(*) FROM reg_info WHERE reg_tel = ?", mobile).ToString() == "0")
                return Fail("手机号未注册");
            string code = RegDigits(6);
            DbHelper.Execute("INSERT OR REPLACE INTO reg_sms (token, mobile, sms_code, send_time) VALUES (?, ?, ?, ?)", token, mobile, code, RegNow);
            Console.WriteLine("短信 -> " + mobile + ": 验证码 " + code);
            return Ok(null);
        }

        /// <summary>
        /// {token, pictureCode, mobile, mobileCode, jsonInfo {reg_tel, item_id, softid}}: checks the captcha, the SMS
        /// code sent to that phone for that token and the registration, then sets a new password for the
        /// registration; answered encoded (HashEncode.DePwd decodes it), and sent to the phone
        /// </summary>
        public static Result UpdateRegisterPassword(JObject body)
        {
            string token = body.Value<string>("token"), mobile = body.Value<string>("mobile");
            string err = CheckCaptcha(token, body.Value<string>("pictureCode"));
            if (err != null) return Fail(err);
            JObject info = JObject.Parse(body.Value<string>("jsonInfo") ?? "{}");
            var sms = DbHelper.Query("SELECT sms_code, send_time FROM reg_sms WHERE token = ? AND mobile = ?", token, mobile);
            if (sms.Rows.Count == 0 || sms.Rows[0]["sms_code"] as string != body.Value<string>("mobileCode"))
                return Fail("手机验证码错误");
            if (RegNow - Convert.ToInt64(sms.Rows[0]["send_time"]) > SmsSeconds)
                return Fail("手机验证码已过期");
            if (info.Value<string>("reg_tel") != mobile)
                return Fail("手机号与注册信息不符");
            string pwd = RegDigits(6);
            if (DbHelper.Execute("UPDATE reg_info SET reg_pwd = ? WHERE softid = ? AND item_id = ? AND reg_tel = ?",
                pwd, info.Value<long?>("softid") ?? 0, info.Value<string>("item_id"), mobile) == 0)
                return Fail("该手机号不是此企业的注册手机");
            DbHelper.Execute("DELETE FROM reg_sms WHERE token = ?", token);
            Console.WriteLine("短信 -> " + mobile + ": 新密码 " + pwd);
            return Ok(IOEDString.Request(pwd, HashEncode.PwdKey));
        }
    }
}
