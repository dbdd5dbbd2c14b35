using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 模板打印（太阳票）：模板 Print\PrintTDModel\TDPrintModel 与销售数据交给打印服务 bwWebDriveSrv，由它打到 TDPrintName
    /// </summary>
    public class BizPrintTD
    {
        public bool TDPrintData(pos_master master, List<pos_detail> details, List<pos_pay> pays, vip_infoResult vipInfo, ref string msg)
        {
            try
            {
                SetupPrintSet set = SysPara.Instance.setupPrintSet;
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");
                // TDPrintModel may be null, so it is replaced with an empty string before the path
                // is combined. The empty case is then rejected by the check below.
                string file = Path.Combine(dir, "PrintTDModel", set.TDPrintModel ?? "");
                if (string.IsNullOrWhiteSpace(set.TDPrintModel) || !File.Exists(file))
                {
                    msg = "打印模板不存在：" + set.TDPrintModel;
                    return false;
                }
                // The edition selects which field set from sys_tab_field describes the template.
                // Any other edition uses Business.
                string tableSet = SysPara.Trade == PosTrade.生鲜果蔬版 ? "Food" : SysPara.Trade == PosTrade.服装百货版 ? "Clothing"
                    : SysPara.Trade == PosTrade.自助收银版 ? "SelfService" : "Business";
                DataTable dt = new BizCommon().GetTabFieldDesc(tableSet);
                // pay_info and vip_info are precomputed strings. Value falls back to them when the
                // record object has no property of that name.
                Dictionary<string, string> extra = new Dictionary<string, string> { { "pay_info", PayInfo(pays) }, { "vip_info", VipInfo(vipInfo, details) } };
                XElement data = new XElement("Dataset", new XAttribute("PrintType", 1), new XAttribute("Printer", set.TDPrintName ?? ""),
                    Table("pos_master", dt, new[] { "pay_info", "vip_info" }, new object[] { master }, extra));
                // Clothing and Business details get extra category and brand columns. When
                // pos_detail has no such property, Value fills them from bi_item columns of the
                // same name, or leaves them empty.
                string[] more = tableSet == "Clothing" || tableSet == "Business" ? new[] { "cls_name", "brand_name" } : new string[0];
                data.Add(Table("pos_detail", dt, more, (details ?? new List<pos_detail>()).Cast<object>(), extra));
                // Only the first line of the template file is sent, as the text of the CDATAText
                // element, alongside the dataset.
                XElement cmd = new XElement("bwWebDriveSrv",
                    new XElement("WebCommand", new XAttribute("SendDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                        new XAttribute("Note", ""), new XAttribute("FromUrl", ""), new XAttribute("Guid", Guid.NewGuid().ToString()),
                        new XElement("CmmdInfo", new XAttribute("CmmdType", 19), new XAttribute("PageNums", 1),
                            new XElement("CmmdTxt", new XElement("CDATAText", File.ReadAllLines(file).FirstOrDefault() ?? ""), data))));
                StringBuilder param = new StringBuilder("param=");
                // Every byte of the UTF-8 XML is written as %xx, not just reserved characters, so
                // the form value needs no further escaping. For example, < becomes %3c.
                foreach (byte b in Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + cmd.ToString(SaveOptions.DisableFormatting)))
                    param.Append('%').Append(b.ToString("x2"));
                param.Append("&respon_type=json");

                // Post returns null only when the connection is refused. Any other error reaches
                // the catch below.
                string reply = Post(set.TDPrintPort, param.ToString());
                if (reply == null)
                {
                    // 服务没有运行：启动后再试
                    string exe = Path.Combine(dir, "bwWebDriveSrv.exe");
                    if (File.Exists(exe)) Process.Start(exe);
                    // Retries up to 20 times at 500 ms, about 10 seconds in total. The retries run
                    // even when the executable is missing.
                    for (int i = 0; i < 20 && reply == null; i++)
                    {
                        Thread.Sleep(500);
                        reply = Post(set.TDPrintPort, param.ToString());
                    }
                }
                // No reply, or a reply that JsonHelp turns into null, is reported as the service
                // not responding.
                PrintModel model = reply == null ? null : JsonHelp.ToObject<PrintModel>(reply);
                if (model == null)
                {
                    msg = "模板打印服务没有响应（端口 " + set.TDPrintPort + "）";
                    return false;
                }
                if (!model.boolReturn) msg = model.message;
                return model.boolReturn;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizPrintTD), ex);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 一张表：字段表中 tableName 的字段（加 more），每行按字段顺序取值
        /// </summary>
        static XElement Table(string tableName, DataTable dt, string[] more, IEnumerable<object> rows, Dictionary<string, string> extra)
        {
            // The table's rows are picked with a DataTable filter expression. Each field becomes a
            // triple of name, caption and data type.
            List<string[]> fields = dt.Select("table_name = '" + tableName + "'")
                .Select(r => new[] { r["field_name"].ToStringEx(), r["field_desc"].ToStringEx(), r["data_type"].ToStringEx() }).ToList();
            // Extra columns get fixed captions: payment, member, category, and brand for any other
            // name. All of them are typed String.
            foreach (string m in more) fields.Add(new[] { m, m == "pay_info" ? "支付信息" : m == "vip_info" ? "会员信息" : m == "cls_name" ? "类别" : "品牌", "String" });
            // Each record lists its values in the same field order as the Fields element, so
            // values pair with fields by position.
            return new XElement(tableName,
                new XElement("Fields", fields.Select(f => new XElement("Field", new XElement("EName", f[0]), new XElement("CName", f[1]), new XElement("DataType", f[2])))),
                new XElement("Records", rows.Select(o => new XElement("Record", fields.Select(f => new XElement("Value", Value(o, f[0], extra)))))));
        }

        /// <summary>
        /// 字段值：对象的同名属性，其次商品资料（货号、单位、规格），再次算出的值
        /// </summary>
        static string Value(object o, string field, Dictionary<string, string> extra)
        {
            var prop = o.GetType().GetProperty(field);
            if (prop != null)
            {
                object v = prop.GetValue(o);
                // sheet_type 2 prints as a return, 3 or 11 as an exchange, and anything else as a
                // sale.
                if (field == "sheet_type") return v.ToStringEx() == "2" ? "退货单" : v.ToStringEx() == "11" || v.ToStringEx() == "3" ? "换购单" : "销售单";
                // Decimal values go through TryMath; all other values go through ToStringEx.
                return v is decimal d ? d.TryMath() : v.ToStringEx();
            }
            if (o is pos_detail detail)
            {
                // The discount is for the whole line: original 10, sale 8 and quantity 3 give 6.
                if (field == "dis_amt") return ((detail.org_prc - detail.sale_prc) * detail.item_qty).TryMath();
                // bi_item is queried once for each such field of each detail, so a wide template
                // costs several queries per line.
                DataTable item = DbHelper.Query("SELECT * FROM bi_item WHERE item_id = ?", detail.item_id);
                if (item.Rows.Count > 0 && item.Columns.Contains(field)) return item.Rows[0][field].ToStringEx();
                return "";
            }
            // Only objects that are not pos_detail reach the extra values. Any unknown field
            // prints empty.
            return extra.TryGetValue(field, out string s) ? s : "";
        }

        static string PayInfo(List<pos_pay> pays)
        {
            return string.Join("\r\n", (pays ?? new List<pos_pay>()).Select(p =>
            {
                DataRow way = BizPay.GetPayWay(p.pay_way);
                // Uses the pay-way name when pos_payway has the code, otherwise the raw code. A
                // null amount prints as 0.
                return "[" + (way == null ? p.pay_way : way["pay_name"].ToStringEx()) + "] 支付金额：" + (p.pay_amt ?? 0).TryMath();
            }));
        }

        static string VipInfo(vip_infoResult vip, List<pos_detail> details)
        {
            if (vip == null) return "";
            // Points for this sale are summed from the details' vip_integral. The balance fields
            // come from the member record.
            return "会员卡内号：" + vip.card_no + "\r\n会员编号：" + vip.vip_no + "     会员名称：" + vip.vip_name
                + "\r\n本次积分：" + (details ?? new List<pos_detail>()).Sum(d => d.vip_integral ?? 0).TryMath()
                + "     结余积分：" + (vip.vip_integral ?? 0).TryMath() + "\r\n结余余额：" + (vip.spare_amt ?? 0).TryMath();
        }

        /// <summary>
        /// 发给打印服务；连不上时返回 null
        /// </summary>
        static string Post(string port, string param)
        {
            try
            {
                // The service address is always the local machine; only the port varies.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/");
                byte[] body = Encoding.UTF8.GetBytes(param);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                // The timeout is sixty seconds. A timeout is not ConnectFailure, so it throws to
                // the caller instead of triggering the service start.
                request.Timeout = 60000;
                using (Stream s = request.GetRequestStream())
                    s.Write(body, 0, body.Length);
                using (WebResponse response = request.GetResponse())
                using (StreamReader rd = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return rd.ReadToEnd();
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.ConnectFailure)
            {
                return null;
            }
        }
    }
}
