// Stand-in for the cloud back end (云端服务替身): sales uploaded by the tills.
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
        /// {softid, master, details[], pays[], poison}: stores one sale; a sheet sent again replaces the earlier copy
        /// </summary>
        public static Result UploadSale(JObject body)
        {
            string softid = body.Value<string>("softid");
            var master = body["master"] as JObject;
            string sheet = master == null ? null : master.Value<string>("sheet_no");
            if (string.IsNullOrWhiteSpace(sheet)) return Fail("销售单号为空");
            var sqls = new List<KeyValuePair<string, object[]>>();
            // A sheet sent the first time changes its member (MemberPay.cs)
            if (DbHelper.Scalar("SELECT COUNT(*) FROM pos_master WHERE softid = ? AND sheet_no = ?", softid, sheet).ToString() == "0")
                sqls.AddRange(VipChanges(softid, master, body["pays"], body["details"]));
            foreach (string t in new[] { "pos_master", "pos_detail", "pos_pay", "pos_poison" })
                sqls.Add(new KeyValuePair<string, object[]>("DELETE FROM " + t + " WHERE softid = ? AND sheet_no = ?", new object[] { softid, sheet }));
            master["softid"] = softid;
            sqls.Add(Insert("pos_master", master));
            foreach (var part in new[] { "details:pos_detail", "pays:pos_pay", "poison:pos_poison" })
            {
                string[] p = part.Split(':');
                JToken list = body[p[0]];
                foreach (JObject row in list is JArray ? list.Children<JObject>().ToArray() : list is JObject ? new[] { (JObject)list } : new JObject[0])
                {
                    row["softid"] = softid;
                    row["sheet_no"] = sheet;
                    sqls.Add(Insert(p[1], row));
                }
            }
            DbHelper.ExecuteTran(sqls);
            return Ok(sheet);
        }

        /// <summary>
        /// INSERT of the given columns, or else of the row's fields that are columns of the table
        /// </summary>
        static KeyValuePair<string, object[]> Insert(string table, JObject row, IList<string> cols = null)
        {
            cols = cols ?? row.Properties().Select(p => p.Name).Where(DbHelper.Columns(table).Contains).ToList();
            return DbHelper.Insert(table, cols, c => ((JValue)row[c])?.Value);
        }
    }
}
