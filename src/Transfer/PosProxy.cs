/*
 * Single gateway to the cloud. Post sends the parameters as UTF-8 JSON to the server URL plus the
 * method name and reads the reply as a Result. Errors come back as a failed Result instead of an
 * exception. NetRequest adds encryption around Post, and GetBwGdsInfo is a plain Post.
 */
using System;
using System.Net;
using System.Text;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.Transfer
{
    /// <summary>
    /// 云端接口：每个调用以 JSON POST 到 服务器地址/方法名，应答为 Result
    /// </summary>
    public static class PosProxy
    {
        public static Result Post(string method, object param)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    string text = wc.UploadString(SysPara.ServerUrl.TrimEnd('/') + "/" + method, JsonHelp.ToString(param));
                    // An empty reply becomes a Result with an error message.
                    return JsonHelp.ToObject<Result>(text) ?? new Result { errMsg = "服务器无应答" };
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(PosProxy), method + " " + ex.Message);
                // Network, HTTP and JSON failures are logged and returned with the exception
                // message.
                return new Result { bResult = false, errMsg = ex.Message };
            }
        }

        /// <summary>
        /// 加密调用：encrypted 为 IOEDString.Request 的密文，sign 为其 MD5；
        /// 服务器的应答（内层 Result 的 JSON）以同一密钥加密返回，这里解密后放回 oResult
        /// </summary>
        public static Result NetRequest(Condition condition, string encrypted, string sign, string key)
        {
            Result r = Post("NetRequest", new { softid = SysPara.softid, condition = condition.ToString(), data = encrypted, sign });
            if (r.bResult)
                r.oResult = IOEDString.Response(r.oResult.ToStringEx(), key.Substring(0, 8));
            return r;
        }

        /// <summary>
        /// 公共条码库：oResult 为 bwGdsResult 列表
        /// </summary>
        public static Result GetBwGdsInfo(string barcode)
        {
            return Post("GetBwGdsInfo", new { barcode });
        }
    }
}
