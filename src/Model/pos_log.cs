/*
 * One front-end log entry: type, sheet, text.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台操作日志
    /// </summary>
    public class pos_log
    {
        public string oper_type { get; set; }
        public string sheet_no { get; set; }
        public string oper_txt { get; set; }
    }
}
