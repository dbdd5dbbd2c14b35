// Stand-in for the cloud back end (云端服务替身): the data download of a till (its items, pay ways, system
// parameters, operators and their rights), not the real service. Files (GET /file/...) are answered in Program.cs.
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        static readonly string[] DownTables = { "bi_item", "pos_payway", "sys_para", "sys_oper", "sys_oper_right" };

        /// <summary>
        /// {softid, branch_no, table}: every row of the till's data in that table, column → value
        /// </summary>
        public static Result DownData(JObject body)
        {
            string table = body.Value<string>("table");
            long softid = body.Value<long>("softid");
            if (!DownTables.Contains(table))
                return Fail("没有可下载的数据:" + table);
            if (DbHelper.Scalar("SELECT COUNT(*) FROM pos_soft WHERE softid = ?", softid).ToString() == "0")
                return Fail("企业未注册");
            return Ok(Rows("SELECT * FROM " + table + " WHERE softid = ?", softid));
        }
    }
}
