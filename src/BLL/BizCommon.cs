using System;
using System.Collections.Generic;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizCommon
    {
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
