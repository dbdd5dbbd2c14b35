using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 销售单：本地保存（一个事务）并上传云端；上传失败的单留待下次上传
    /// </summary>
    public partial class BizSale
    {
        static readonly object uploadLock = new object();

        /// <summary>
        /// 新销售单号：机号 + 日期 + 当日流水（4 位）
        /// </summary>
        public static string GetSheetNo()
        {
            string prefix = SysPara.Jh + DateTime.Now.ToString("yyMMdd");
            string max = DbHelper.Scalar("SELECT MAX(sheet_no) FROM pos_master WHERE sheet_no LIKE ?", prefix + "____").ToStringEx();
            return prefix + ((max.Length > 4 ? max.Substring(max.Length - 4).ToIntEx() : 0) + 1).ToString("0000");
        }

        /// <summary>
        /// 农贸版：连同农残检测记录保存
        /// </summary>
        public Result AddFarm(pos_master master, List<pos_detail> details, List<pos_pay> pays, pos_poison poison, bool isSync)
        {
            return Add(master, details, pays, poison, isSync);
        }

        /// <param name="isSync">true 当场上传（等上传结束）；false 后台上传</param>
        public Result Add(pos_master master, List<pos_detail> details, List<pos_pay> pays, pos_poison poison, bool isSync)
        {
            try
            {
                var sqls = new List<KeyValuePair<string, object[]>> { Insert("pos_master", master) };
                int flow = 0;
                foreach (pos_detail d in details ?? new List<pos_detail>())
                {
                    d.sheet_no = master.sheet_no;
                    d.flow_id = ++flow;
                    sqls.Add(Insert("pos_detail", d));
                }
                foreach (pos_pay p in pays ?? new List<pos_pay>())
                    sqls.Add(Insert("pos_pay", p));
                if (poison != null)
                {
                    poison.sheet_no = master.sheet_no;
                    sqls.Add(Insert("pos_poison", poison));
                }
                DbHelper.ExecuteTran(sqls);
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizSale), ex);
                return new Result { bResult = false, errMsg = "保存销售单失败：" + ex.Message };
            }
            if (isSync)
                Upload();
            else
                new Thread(() => Upload()) { IsBackground = true }.Start();
            return new Result { bResult = true, oResult = master.sheet_no };
        }

        static KeyValuePair<string, object[]> Insert(string table, object row)
        {
            return DbHelper.Insert(table, row.GetType().GetProperties().Select(p => p.Name).ToList(), c => row.GetType().GetProperty(c).GetValue(row));
        }

        /// <summary>
        /// 上传所有未上传的销售单（单机时不上传），返回上传成功的单数
        /// </summary>
        public static int Upload()
        {
            if (!SysPara.Net) return 0;
            int n = 0;
            lock (uploadLock)
            {
                foreach (pos_master m in DbHelper.Query<pos_master>("SELECT * FROM pos_master WHERE upload_flag = '0' ORDER BY oper_date"))
                {
                    Result r = PosProxy.Post("UploadSale", new
                    {
                        softid = SysPara.softid,
                        master = m,
                        details = DbHelper.Query<pos_detail>("SELECT * FROM pos_detail WHERE sheet_no = ? ORDER BY flow_id", m.sheet_no),
                        pays = DbHelper.Query<pos_pay>("SELECT * FROM pos_pay WHERE sheet_no = ? ORDER BY sheet_sort", m.sheet_no),
                        poison = DbHelper.Query<pos_poison>("SELECT * FROM pos_poison WHERE sheet_no = ?", m.sheet_no).FirstOrDefault()
                    });
                    if (!r.bResult)
                    {
                        Log.WriteLog(typeof(BizSale), "上传销售单 " + m.sheet_no + " 失败:" + r.errMsg);
                        break;
                    }
                    DbHelper.Execute("UPDATE pos_master SET upload_flag = '1' WHERE sheet_no = ?", m.sheet_no);
                    n++;
                }
            }
            return n;
        }
    }
}
