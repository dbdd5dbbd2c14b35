// Stand-in for the cloud back end (云端服务替身): the wallet (微·付) account of a branch and the agent phone of a
// till, not the real services.
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {softid, branch_no, bwPayNo, bwPayPwd}: binds the wallet account to the branch when the account is the
        /// till's and the password is right
        /// </summary>
        public static Result DTUpBwPay(JObject body)
        {
            long softid = body.Value<long>("softid");
            string no = body.Value<string>("bwPayNo");
            var acc = DbHelper.Query("SELECT pay_pwd, softid FROM bw_pay_account WHERE pay_no = ?", no);
            if (acc.Rows.Count == 0 || System.Convert.ToInt64(acc.Rows[0]["softid"]) != softid)
                return Fail("微付账户不存在");
            if (acc.Rows[0]["pay_pwd"] as string != body.Value<string>("bwPayPwd"))
                return Fail("微付账户密码错误");
            DbHelper.Execute("INSERT OR REPLACE INTO sys_system_branch (softid, branch_no, bwpay_no) VALUES (?, ?, ?)",
                softid, body.Value<string>("branch_no"), no);
            return Ok(null);
        }

        /// <summary>
        /// {softid}: the phone of the agent that sold the till
        /// </summary>
        public static Result GetTagentTel(JObject body)
        {
            object tel = DbHelper.Scalar("SELECT agent_tel FROM pos_agent WHERE softid = ?", body.Value<long>("softid"));
            return tel == null ? Fail("没有代理商信息") : Ok(tel);
        }
    }
}
