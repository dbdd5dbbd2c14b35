using System;
using System.Collections.Generic;
using System.Data;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 公共业务
    /// </summary>
    public class BizCommon
    {
        /// <summary>
        /// 模板打印可用的表字段说明（table_name, field_name, field_desc, data_type）；字段表由模板打印的议题提供
        /// </summary>
        public DataTable GetTabFieldDesc(string tableSet)
        {
            var dt = new DataTable();
            foreach (var c in new[] { "table_name", "field_name", "field_desc", "data_type" }) dt.Columns.Add(c, typeof(string));
            return dt;
        }

        /// <summary>
        /// 新的库存单据号：类型 + 分店 + 机号 + 日期 + 当日流水（本地计数，本机唯一）
        /// </summary>
        /// <param name="sheetType">PD 盘点，PI 采购入库</param>
        public static string GetStockSheetNo(string sheetType)
        {
            string day = DateTime.Now.ToString("yyMMdd");
            DbHelper.ExecuteTran(new[]
            {
                new KeyValuePair<string, object[]>("INSERT OR IGNORE INTO sys_sheet_no (sheet_type, sheet_date, sheet_value) VALUES (?, ?, 0)", new object[] { sheetType, day }),
                new KeyValuePair<string, object[]>("UPDATE sys_sheet_no SET sheet_value = sheet_value + 1 WHERE sheet_type = ? AND sheet_date = ?", new object[] { sheetType, day })
            });
            int no = DbHelper.Scalar("SELECT sheet_value FROM sys_sheet_no WHERE sheet_type = ? AND sheet_date = ?", sheetType, day).ToIntEx();
            return sheetType + SysPara.BranchNo + SysPara.Jh + day + no.ToString("0000");
        }

        /// <summary>
        /// 单价、金额两位小数
        /// </summary>
        public static string FormatPrice(decimal price)
        {
            return UtilityHandler.ToStrForMat(price, "0.00");
        }
    }
}
