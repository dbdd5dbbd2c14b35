// Stand-in for the cloud back end (云端服务替身): not the real service. A small HTTP server on 127.0.0.1 that
// answers the till's calls (POST /<method>, JSON body, JSON Result) with real work on its own SQLite file.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Utility;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    static class Program
    {
        /// <summary>
        /// CloudServer.exe [port=8850] [dbfile=cloud.db]: a missing database file is made from seed/*.sql (name order)
        /// </summary>
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 0 ? int.Parse(args[0]) : 8850;
            DbHelper.DbFile = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(dir, "cloud.db"));
            if (!File.Exists(DbHelper.DbFile))
                foreach (string f in Directory.GetFiles(Path.Combine(dir, "seed"), "*.sql").OrderBy(f => f, StringComparer.Ordinal))
                    DbHelper.Execute(File.ReadAllText(f));

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("CloudServer listening on http://127.0.0.1:" + port + "/ db " + DbHelper.DbFile);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string method = ctx.Request.Url.AbsolutePath.Trim('/');
                if (method.StartsWith("file/"))
                {
                    // 文件下载只有特殊授权文件（file/ValidateXML/<softid>_grant.xml）：它是许可授权，替身一律不给
                    Console.WriteLine("GET " + method + " -> 404 授权文件不提供");
                    ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                    continue;
                }
                string text;
                using (var rd = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    text = rd.ReadToEnd();
                string answer;
                try
                {
                    JObject body = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
                    answer = JsonHelp.ToString(Api.Call(method, body));
                }
                catch (Exception ex)
                {
                    answer = JsonHelp.ToString(Api.Fail("请求格式错误:" + ex.Message));
                }
                Console.WriteLine(method + " " + text + " -> " + answer);
                byte[] b = Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = b.Length;
                ctx.Response.OutputStream.Write(b, 0, b.Length);
                ctx.Response.Close();
            }
        }
    }
}
