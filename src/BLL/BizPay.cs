/*
 * Payment helpers: suggested tender amounts for the quick keys, pay-way lookup, and gateway
 * collection through PosProxy, whose reply Paid turns into a pos_pay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizPay
    {
        /// <summary>
        /// 快捷付款金额：应收本身，再取整到 5、10、50、100 元（各不相同，共四个）；退款为负
        /// </summary>
        public static List<decimal> GetQuickKeyLst(decimal payable)
        {
            // Rounding works on the absolute amount and the sign is reapplied afterwards, so a
            // refund gets negative keys.
            decimal amt = Math.Abs(payable), sign = payable < 0 ? -1 : 1;
            var lst = new List<decimal> { payable };
            foreach (decimal step in new decimal[] { 5, 10, 50, 100, 200, 500 })
            {
                decimal d = Math.Ceiling(amt / step) * step;
                // A step is added only when it exceeds the last entry, which keeps the values
                // distinct and ascending. For example, 37 gives 37, 40, 50, 100, and 100 gives
                // 100, 200, 500.
                if (d > Math.Abs(lst[lst.Count - 1]) && lst.Count < 4) lst.Add(sign * d);
            }
            while (lst.Count < 4) lst.Add(lst[lst.Count - 1] + sign * 100);
            return lst;
        }

        /// <summary>
        /// 付款方式：pay_way, pay_name, is_use, is_integral；没有时返回 null
        /// </summary>
        public static DataRow GetPayWay(string payWay)
        {
            DataTable dt = DbHelper.Query("SELECT * FROM pos_payway WHERE pay_way = ?", payWay);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    
        /// <summary>
        /// 付款码（或银行卡号）与金额交支付网关收款；成功时 oResult 为 pos_pay（trade_no 交易号，pay_way 付款方式）。
        /// payWay 为空时收任一扫码付款，付款方式随付款码
        /// </summary>
        public static Result ScanPay(string payWay, string code, decimal amt, string sheetNo)
        {
            return Paid(PosProxy.Post("GatewayPay", new { softid = SysPara.softid, pay_way = payWay, auth_code = code, total_amt = amt, sheet_no = sheetNo }));
        }

        /// <summary>
        /// 应答的 oResult 转为 pos_pay
        /// </summary>
        public static Result Paid(Result r)
        {
            // The payload is converted to its string form and read back as a pos_pay. A failed
            // result passes through unchanged.
            if (r.bResult) r.oResult = JsonHelp.ToObject<pos_pay>(r.oResult.ToStringEx());
            return r;
        }
    }
}
