/*
 * Shared helpers: field metadata for template printing, pay-way enablement, weight and price
 * formatting, and local stock sheet numbers built from a counter kept per type and per day in
 * sys_sheet_no.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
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
        /// 模板打印可用的表字段说明（table_name, field_name, field_desc, data_type），单头在前，按字段顺序
        /// </summary>
        /// <param name="tableSet">Business、Food、Clothing、SelfService</param>
        public DataTable GetTabFieldDesc(string tableSet)
        {
            // Sorting table_name descending puts pos_master ahead of pos_detail, so the header
            // table comes first. Fields within each table follow field_sort.
            return DbHelper.Query("SELECT table_name, field_name, field_desc, data_type FROM sys_tab_field WHERE table_set = ? ORDER BY table_name DESC, field_sort", tableSet);
        }

        /// <summary>
        /// 付款方式是否启用（pos_payway.is_use = 1）
        /// </summary>
        public static bool GetPosPayWayIsUse(string payWay)
        {
            // Only a stored is_use of 1 counts as enabled. Any other value reads as disabled.
            return DbHelper.Scalar("SELECT is_use FROM pos_payway WHERE pay_way = ?", payWay).ToStringEx() == "1";
        }

        /// <summary>
        /// 重量按设置的小数位（电子秤设置 WeightNum，默认 3 位）格式化，不带单位
        /// </summary>
        public static string FormatWeight(decimal kg)
        {
            string num = SysPara.Instance.SelScaleShow.WeightNum;
            // An empty WeightNum falls back to three decimals, so 1.2 kg prints as 1.200. A
            // WeightNum of 2 gives format F2, so 1.2 prints as 1.20.
            return kg.ToString("F" + (string.IsNullOrEmpty(num) ? 3 : num.ToIntEx()), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 新的库存单据号：类型 + 分店 + 机号 + 日期 + 当日流水（本地计数，本机唯一）
        /// </summary>
        /// <param name="sheetType">PD 盘点，PI 采购入库</param>
        public static string GetStockSheetNo(string sheetType)
        {
            string day = DateTime.Now.ToString("yyMMdd");
            // The insert creates the day's counter at 0 only if no row exists yet, and the update
            // then increments it. Both statements run as one ExecuteTran batch. For example, the
            // seventh PD sheet of a day reads back 7.
            DbHelper.ExecuteTran(new[]
            {
                new KeyValuePair<string, object[]>("INSERT OR IGNORE INTO sys_sheet_no (sheet_type, sheet_date, sheet_value) VALUES (?, ?, 0)", new object[] { sheetType, day }),
                new KeyValuePair<string, object[]>("UPDATE sys_sheet_no SET sheet_value = sheet_value + 1 WHERE sheet_type = ? AND sheet_date = ?", new object[] { sheetType, day })
            });
            int no = DbHelper.Scalar("SELECT sheet_value FROM sys_sheet_no WHERE sheet_type = ? AND sheet_date = ?", sheetType, day).ToIntEx();
            // The result is type, branch, machine number, yyMMdd day and the counter padded to
            // four digits, so 7 becomes 0007. Past 9999 the counter prints with more digits and
            // the sheet number gets longer.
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
