// Stand-in for the cloud back end (云端服务替身): stock count (pd) and purchase receipt (pi) sheets: stored,
// approved, and the branch stock (ic_stock) changed on approval.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        static readonly string[] pdMaster = { "softid", "sheet_no", "branch_no", "oper_id", "oper_date", "pay_date", "m_memo" };
        static readonly string[] pdDetail = { "softid", "sheet_no", "sheet_sort", "item_id", "chg_flag", "stock_qty", "real_qty", "real_prc", "real_amt" };
        static readonly string[] piMaster = { "softid", "sheet_no", "sup_no", "sheet_amt", "deal_man", "branch_no", "oper_id", "oper_date", "pay_date", "approve_flag", "m_memo" };
        static readonly string[] piDetail = { "softid", "sheet_no", "sheet_sort", "item_id", "input_bar", "zk_rate", "unit_no", "in_qty", "sub_qty",
            "give_qty", "org_prc", "org_amt", "real_prc", "sub_amt", "curr_pack", "max_pack", "max_qty" };

        /// <summary>
        /// {master, details}: one sheet and its lines, stored unapproved; a sheet number already stored is refused
        /// </summary>
        static Result StoreSheet(string type, string[] masterCols, string[] detailCols, JObject body)
        {
            var master = (JObject)body["master"];
            var details = ((JArray)body["details"] ?? new JArray()).Cast<JObject>().ToList();
            string sheetNo = master?.Value<string>("sheet_no");
            if (string.IsNullOrEmpty(sheetNo) || details.Count == 0)
                return Fail("单据为空");
            if (DbHelper.Scalar("SELECT COUNT(*) FROM " + type + "_master WHERE sheet_no = ?", sheetNo).ToString() != "0")
                return Fail("单号重复:" + sheetNo);
            if (details.Any(d => d.Value<string>("sheet_no") != sheetNo))
                return Fail("明细单号与主表不符");
            var sqls = new List<KeyValuePair<string, object[]>> { Insert(type + "_master", master, masterCols) };
            sqls.AddRange(details.Select(d => Insert(type + "_detail", d, detailCols)));
            DbHelper.ExecuteTran(sqls);
            return Ok(sheetNo);
        }

        public static Result UpdataPD(JObject body)
        {
            return StoreSheet("pd", pdMaster, pdDetail, body);
        }

        public static Result UpdataPI(JObject body)
        {
            return StoreSheet("pi", piMaster, piDetail, body);
        }

        /// <summary>
        /// {softid, type "pd"/"pi", sheetNo}: approves a stored sheet once. A count sets each item's stock to the
        /// counted quantity, a receipt raises it by the quantity received (and given). A sheet's branch_no is the
        /// warehouse: the branch number and a two-digit warehouse number (BranchNo + "01"); stock is kept per branch.
        /// </summary>
        public static Result ApproveSheet(JObject body)
        {
            string type = body.Value<string>("type"), sheetNo = body.Value<string>("sheetNo");
            if (type != "pd" && type != "pi")
                return Fail("单据类型错误:" + type);
            DataTable m = DbHelper.Query("SELECT softid, branch_no, approve_flag FROM " + type + "_master WHERE sheet_no = ? AND softid = ?",
                sheetNo, body.Value<long>("softid"));
            if (m.Rows.Count == 0)
                return Fail("单据不存在:" + sheetNo);
            if (m.Rows[0]["approve_flag"] as string == "1")
                return Fail("单据已审核:" + sheetNo);
            long softid = Convert.ToInt64(m.Rows[0]["softid"]);
            string wh = m.Rows[0]["branch_no"] as string ?? "";
            string branch = wh.Length > 2 ? wh.Substring(0, wh.Length - 2) : wh;
            DataTable lines = DbHelper.Query(type == "pd" ? "SELECT item_id, real_qty AS qty FROM pd_detail WHERE sheet_no = ?"
                : "SELECT item_id, CAST(in_qty + COALESCE(give_qty, 0) AS REAL) AS qty FROM pi_detail WHERE sheet_no = ?", sheetNo);
            var sqls = new List<KeyValuePair<string, object[]>>();
            foreach (DataRow r in lines.Rows)
            {
                sqls.Add(new KeyValuePair<string, object[]>("INSERT OR IGNORE INTO ic_stock (softid, branch_no, item_id, color_id, cm_id, stock_qty) VALUES (?, ?, ?, 0, 0, 0)",
                    new[] { softid, branch, r["item_id"] }));
                sqls.Add(new KeyValuePair<string, object[]>("UPDATE ic_stock SET stock_qty = " + (type == "pd" ? "?" : "stock_qty + ?")
                    + " WHERE softid = ? AND branch_no = ? AND item_id = ? AND color_id = 0 AND cm_id = 0",
                    new[] { r["qty"], softid, branch, r["item_id"] }));
            }
            sqls.Add(new KeyValuePair<string, object[]>("UPDATE " + type + "_master SET approve_flag = '1', approve_date = ? WHERE sheet_no = ?",
                new object[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), sheetNo }));
            DbHelper.ExecuteTran(sqls);
            return Ok(sheetNo);
        }
    }
}
