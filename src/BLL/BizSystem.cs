using MILELOR.Cloud.POS.DAL;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 系统参数（sys_para）
    /// </summary>
    public static class BizSystem
    {
        /// <summary>
        /// 取参数值，没有时返回空串
        /// </summary>
        /// <param name="key">参数名</param>
        /// <param name="isMemo">true 取参数说明</param>
        public static string GetValue(string key, bool isMemo)
        {
            return DbHelper.Scalar("SELECT " + (isMemo ? "param_memo" : "param_value") + " FROM sys_para WHERE param_key = ?", key).ToStringEx();
        }

        /// <summary>
        /// 清除本地数据（设置界面的下一个议题完成）
        /// </summary>
        public static Model.Result ClearDb(string tables)
        {
            return new Model.Result { bResult = false, errMsg = "清除数据尚未实现" };
        }
    }
}
