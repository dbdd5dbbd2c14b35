// Stand-in for the cloud back end (云端服务替身): the dispatch. Each server method is a
// `public static Result Name(JObject body)` in `partial class Api`, one file per area; a request to
// POST /Name (or an encrypted NetRequest with condition "Name") reaches it by name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// 按名称调用 Api 的方法；异常作为失败应答
        /// </summary>
        public static Result Call(string name, JObject body)
        {
            MethodInfo m = typeof(Api).GetMethod(name, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(JObject) }, null);
            if (m == null || m.ReturnType != typeof(Result))
                return Fail("未知的方法:" + name);
            try
            {
                return (Result)m.Invoke(null, new object[] { body });
            }
            catch (TargetInvocationException ex)
            {
                Console.WriteLine(ex.InnerException);
                return Fail(ex.InnerException.Message);
            }
        }

        public static Result Ok(object o)
        {
            return new Result { bResult = true, oResult = o };
        }

        public static Result Fail(string msg)
        {
            return new Result { bResult = false, errMsg = msg };
        }

        /// <summary>
        /// 查询结果逐行转为 列名→值，供 JSON 应答
        /// </summary>
        public static List<Dictionary<string, object>> Rows(string sql, params object[] args)
        {
            DataTable dt = DbHelper.Query(sql, args);
            return dt.Rows.Cast<DataRow>().Select(r => dt.Columns.Cast<DataColumn>()
                .ToDictionary(c => c.ColumnName, c => r[c] is DBNull ? null : r[c])).ToList();
        }
    }
}
