// Stand-in for the cloud back end (云端服务替身): the encrypted calls of PosProxy.NetRequest.
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {softid, condition, data, sign}: data is the IOEDString.Request cipher of the JSON parameter under the
        /// first 8 characters of the terminal's key (pos_soft.soft_key), sign its MD5. The inner Result of the
        /// method named by condition goes back as JSON, encrypted under the same key.
        /// </summary>
        public static Result NetRequest(JObject body)
        {
            string key = DbHelper.Scalar("SELECT soft_key FROM pos_soft WHERE softid = ?", body.Value<long>("softid")) as string;
            if (key == null)
                return Fail("企业未注册");
            string data = body.Value<string>("data") ?? "";
            if (HashEncode.GetMD5(data) != body.Value<string>("sign"))
                return Fail("签名错误");
            JObject param = JObject.Parse(IOEDString.Response(data, key));
            Result inner = Call(body.Value<string>("condition"), param);
            return Ok(IOEDString.Request(JsonHelp.ToString(inner), key));
        }
    }
}
