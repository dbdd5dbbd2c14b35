/*
 * Operation types written to the front-end operation log.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台操作日志的操作类型（pos_log.oper_type）
    /// </summary>
    public enum UserOperType
    {
        /// <summary>
        /// Fixed number, so new members cannot shift the logged value.
        /// </summary>
        EditItem = 20
    }
}
