using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 操作日志（pos_log）
    /// </summary>
    public static class BizLog
    {
        public static bool AddLog(pos_log log)
        {
            try
            {
                DbHelper.Execute("INSERT INTO pos_log (oper_id, jh_no, oper_date, oper_type, oper_txt, sheet_no) VALUES (?, ?, ?, ?, ?, ?)",
                    SysPara.operId, SysPara.Jh, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), log.oper_type, log.oper_txt, log.sheet_no);
                return true;
            }
            catch (System.Exception ex)
            {
                Log.WriteLog(typeof(BizLog), ex);
                return false;
            }
        }
    }
}
