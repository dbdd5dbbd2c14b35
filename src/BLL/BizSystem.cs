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
        /// 清除本地数据：tables 为空时整个数据库回到新装的样子（按 schema.sql 重建），否则清空逗号分隔的各表
        /// </summary>
        public static Model.Result ClearDb(string tables)
        {
            if (string.IsNullOrEmpty(tables))
            {
                System.IO.File.Delete(DbHelper.DbFile);
                DbHelper.Init(DbHelper.DbFile);
            }
            else
                foreach (string t in tables.Split(','))
                    DbHelper.Execute("DELETE FROM " + t.Trim());
            return new Model.Result { bResult = true };
        }
    }
}
