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
                    return JsonHelp.ToObject<Result>(text) ?? new Result { errMsg = "服务器无应答" };
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(PosProxy), method + " " + ex.Message);
                return new Result { bResult = false, errMsg = ex.Message };
            }
        }
    }
}
