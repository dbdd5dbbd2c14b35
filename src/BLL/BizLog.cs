using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 前台操作日志（pos_log），记下时间、操作员与机号
    /// </summary>
    public static class BizLog
    {
        public static bool AddLog(pos_log log)
        {
            return DbHelper.Execute("INSERT INTO pos_log (oper_date, oper_id, jh, oper_type, oper_txt, sheet_no) VALUES (?, ?, ?, ?, ?, ?)",
                DateTimeEx.GetNowLongDate, SysPara.operId, SysPara.Jh, log.oper_type, log.oper_txt, log.sheet_no) > 0;
        }
    }
}
