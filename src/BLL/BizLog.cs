/*
 * Appends an operation record to pos_log. Operator, machine number and time come from the current
 * session rather than from the passed log. A database error is written to the file log and
 * returned as false instead of being thrown.
 */
using System;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 前台操作日志（pos_log）
    /// </summary>
    public static class BizLog
    {
        public static bool AddLog(pos_log log)
        {
            try
            {
                DbHelper.Execute("INSERT INTO pos_log (oper_id, jh_no, oper_date, oper_type, sheet_no, oper_txt) VALUES (?, ?, ?, ?, ?, ?)",
                    SysPara.operId, SysPara.Jh, DateTimeEx.GetNowLongDate, log.oper_type, log.sheet_no, log.oper_txt);
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizLog), ex);
                return false;
            }
        }
    }
}
