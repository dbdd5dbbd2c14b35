using System;
using System.Collections.Generic;
using System.Data;
using MILELOR.Cloud.POS.DAL;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizPay
    {
        /// <summary>
        /// 快捷付款金额：应收本身，再取整到 5、10、50、100 元（各不相同，共四个）；退款为负
        /// </summary>
        public static List<decimal> GetQuickKeyLst(decimal payable)
        {
            decimal amt = Math.Abs(payable), sign = payable < 0 ? -1 : 1;
            var lst = new List<decimal> { payable };
            foreach (decimal step in new decimal[] { 5, 10, 50, 100, 200, 500 })
            {
                decimal d = Math.Ceiling(amt / step) * step;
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
    }
}
