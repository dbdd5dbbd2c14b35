/*
 * Pulls data from the cloud. DownData asks PosProxy for one table and replaces the local table
 * with the returned rows in a single transaction batch. DownFile fetches a file over HTTP into the
 * program folder, sending the request to a configured file server instead of the original host.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Utility;
using Newtonsoft.Json.Linq;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 数据下载：云端的前台数据写入本地库；文件下载到程序目录
    /// </summary>
    public class BizDownData
    {
        /// <summary>
        /// 下载一张表（商品、支付方式、系统参数、操作员、权限）：本地该表的内容换成云端的，oResult 为行数
        /// </summary>
        public Result DownData(string table)
        {
            Result r = PosProxy.Post("DownData", new { softid = SysPara.softid, branch_no = SysPara.BranchNo, table });
            if (!r.bResult) return r;
            var rows = ((JArray)r.oResult).ToObject<List<Dictionary<string, object>>>();
            var cols = DbHelper.Columns(table);
            var sqls = new List<KeyValuePair<string, object[]>> { new KeyValuePair<string, object[]>("DELETE FROM " + table, new object[0]) };
            // Only keys that are also local columns are inserted, so extra server fields are
            // dropped. The leading DELETE and every insert are submitted together as one
            // ExecuteTran batch.
            sqls.AddRange(rows.Select(row => DbHelper.Insert(table, row.Keys.Where(cols.Contains).ToList(), k => row[k])));
            DbHelper.ExecuteTran(sqls);
            return new Result { bResult = true, oResult = rows.Count };
        }

        /// <summary>
        /// 下载文件到程序目录；地址中的主机换成 App.config 的 FileServer（没有时为云端地址）。下载不到时返回 false，不留文件
        /// </summary>
        public bool DownFile(string url, string file)
        {
            try
            {
                string host = ConfigurationManager.AppSettings["FileServer"] ?? SysPara.ServerUrl;
                // Only the path and query of the given address are kept. Scheme, host and port
                // come from FileServer, or from the cloud address when FileServer is absent.
                // Trailing slashes are trimmed so the joined address has no double slash. A
                // relative address throws and ends up in the catch.
                url = host.TrimEnd('/') + new Uri(url).PathAndQuery;
                using (var wc = new WebClient())
                {
                    // The whole body is read into memory before anything is written, so a failed
                    // download writes no file.
                    byte[] data = wc.DownloadData(url);
                    File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), data);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizDownData), url + " " + ex.Message);
                return false;
            }
        }
    }
}
