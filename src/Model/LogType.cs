/*
 * Values are numbered explicitly from 1 to 4, so the stored integers stay fixed even if members
 * are reordered.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 操作日志类型（pos_log.oper_type）
    /// </summary>
    public enum LogType
    {
        通用设置窗体加载 = 1,
        Item_Discount = 2,
        Pay_Cancel = 3,
        ML_Clean = 4
    }
}
