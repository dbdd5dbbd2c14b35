/*
 * Values run 0 to 3 in order, so an unset PrintMode field is 无打印机外设.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 小票打印机类型
    /// </summary>
    public enum PrintMode
    {
        无打印机外设,
        打印驱动,
        串口打印机,
        并口打印机
    }
}
