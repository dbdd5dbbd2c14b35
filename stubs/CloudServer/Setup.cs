// Stand-in for the cloud back end (云端服务替身): the backup of a till's settings (Config.xml), not the real service.
using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {branch_no, jh_no, softid, setup_txt}: setup_txt is Config.xml, GZip then Base64 (IOEDString.CompressString);
        /// it must unpack to the settings (root SetupSet) and is kept, one per till
        /// </summary>
        public static Result UploadSetupToServer(JObject body)
        {
            long softid = body.Value<long>("softid");
            if (DbHelper.Scalar("SELECT COUNT(*) FROM pos_soft WHERE softid = ?", softid).ToString() == "0")
                return Fail("企业未注册");
            string txt = body.Value<string>("setup_txt") ?? "";
            var doc = new XmlDocument();
            try
            {
                using (var gz = new GZipStream(new MemoryStream(Convert.FromBase64String(txt)), CompressionMode.Decompress))
                    doc.Load(gz);
            }
            catch (Exception)
            {
                return Fail("参数设置内容无法解开");
            }
            if (doc.DocumentElement.Name != "SetupSet")
                return Fail("不是前台参数设置");
            DbHelper.Execute("INSERT OR REPLACE INTO pos_setupbak (softid, branch_no, jh_no, setup_txt, bak_time) VALUES (?, ?, ?, ?, ?)",
                softid, body.Value<string>("branch_no"), body.Value<string>("jh_no"), txt, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return Ok(null);
        }
    }
}
