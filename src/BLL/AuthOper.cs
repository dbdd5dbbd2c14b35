/*
 * Checks whether the logged-in operator holds a right by looking it up in sys_oper_right under
 * SysPara.operId. Both public overloads go through Check. Check shows a message box and returns
 * false when the right is missing or, for the amount overload, when the value falls outside the
 * stored bounds.
 */
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 当前操作员权限（sys_oper_right）
    /// </summary>
    public static class AuthOper
    {
        public static bool Authorized(string code)
        {
            return Check(code, null);
        }

        /// <summary>
        /// 带额度的权限：value 须在该权限的下限与上限之间
        /// </summary>
        public static bool Authorized(string code, decimal value)
        {
            return Check(code, value);
        }

        static bool Check(string code, decimal? value)
        {
            var dt = DbHelper.Query("SELECT min_value, max_value FROM sys_oper_right WHERE oper_id = ? AND right_code = ?", SysPara.operId, code);
            if (dt.Rows.Count == 0)
            {
                MessageBoxEx.Show("没有权限[" + code + "]", "", false);
                return false;
            }
            object min = dt.Rows[0]["min_value"], max = dt.Rows[0]["max_value"];
            // A NULL bound means no limit on that side. For example, min 0 and max 50 rejects 60
            // and accepts 50. The single-argument overload passes null, so for it only the
            // presence of the row counts.
            if (value.HasValue && ((!(min is System.DBNull) && value < min.ToDecimal()) || (!(max is System.DBNull) && value > max.ToDecimal())))
            {
                MessageBoxEx.Show("超出权限[" + code + "]额度", "", false);
                return false;
            }
            return true;
        }
    }
}
