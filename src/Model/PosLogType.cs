/*
 * Explicit values 20 and 21 keep these device log codes apart from the 1 to 4 used by LogType.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 设备日志类型（pos_log.oper_type）
    /// </summary>
    public enum PosLogType
    {
        打印 = 20,
        打开钱箱 = 21
    }
}
