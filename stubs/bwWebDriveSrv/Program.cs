// STAND-IN for the template print service bwWebDriveSrv, which the till starts from Print\bwWebDriveSrv.exe.
// It listens on http://127.0.0.1:<SrvPort>/ (SrvPort from bwWebDriveSrv.INI [Option] beside it, 8000 if none),
// takes form posts "param=<percent-encoded XML>&respon_type=json" and answers JSON {boolReturn, message}.
// <CmmdInfo CmmdType="19"> carries a template (CDATAText) and a <Dataset PrintType=.. Printer=..> of tables,
// each with <Fields> and <Records>, values matched to fields by position.
//   PrintType 2 (design): there is no designer window here; the answer is the template as sent, or, when it is
//     empty, a new template laid out from the offered fields.
//   PrintType 1 (print): the template is filled with the records and the page is written to
//     Print\out\<printer>_<time>.txt in place of a printer; the answer names the file.
// Template (one line): "\n" is a line break, [field] a pos_master value, {...} a band repeated per pos_detail record.
// One instance runs at a time: a new start with the same port leaves the running one; another port replaces it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace bwWebDriveSrv
{
    static class Program
    {
        static string dir = AppDomain.CurrentDomain.BaseDirectory;

        static int Main()
        {
            int port = ReadPort();
            if (!TakeOver(port)) return 0;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("bwWebDriveSrv stand-in on port " + port);
            while (true)
            {
                var ctx = listener.GetContext();
                string reply;
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    reply = Handle(FormValue(body, "param"));
                }
                catch (Exception ex)
                {
                    reply = Json(false, ex.Message);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(reply);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        static int ReadPort()
        {
            string ini = Path.Combine(dir, "bwWebDriveSrv.INI");
            if (File.Exists(ini))
                foreach (string line in File.ReadAllLines(ini))
                {
                    var m = Regex.Match(line, @"^\s*SrvPort\s*=\s*(\d+)", RegexOptions.IgnoreCase);
                    if (m.Success) return int.Parse(m.Groups[1].Value);
                }
            return 8000;
        }

        /// <summary>false: an instance on this port already runs</summary>
        static bool TakeOver(int port)
        {
            string pidFile = Path.Combine(dir, "bwWebDriveSrv.pid");
            try
            {
                string[] old = File.ReadAllText(pidFile).Split(' ');
                var p = Process.GetProcessById(int.Parse(old[0]));
                if (!p.HasExited && p.Id != Process.GetCurrentProcess().Id)
                {
                    if (old[1].Trim() == port.ToString()) return false;
                    p.Kill();
                    p.WaitForExit();
                }
            }
            catch (Exception) { }
            File.WriteAllText(pidFile, Process.GetCurrentProcess().Id + " " + port);
            return true;
        }

        /// <summary>form field value; accepts %x and %xx escapes (the till escapes every byte)</summary>
        static string FormValue(string body, string name)
        {
            foreach (string pair in body.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0 || pair.Substring(0, eq) != name) continue;
                string s = pair.Substring(eq + 1);
                var bytes = new List<byte>();
                for (int i = 0; i < s.Length; i++)
                {
                    if (s[i] == '%')
                    {
                        int n = 0;
                        while (n < 2 && i + 1 + n < s.Length && Uri.IsHexDigit(s[i + 1 + n])) n++;
                        bytes.Add(Convert.ToByte(s.Substring(i + 1, n), 16));
                        i += n;
                    }
                    else bytes.Add(s[i] == '+' ? (byte)' ' : (byte)s[i]);
                }
                return Encoding.UTF8.GetString(bytes.ToArray());
            }
            throw new ArgumentException("no " + name);
        }

        class Table
        {
            public List<string> EName = new List<string>(), CName = new List<string>();
            public List<Dictionary<string, string>> Records = new List<Dictionary<string, string>>();
        }

        static string Handle(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var info = (XmlElement)doc.SelectSingleNode("/bwWebDriveSrv/WebCommand/CmmdInfo");
            if (info == null || info.GetAttribute("CmmdType") != "19") return Json(false, "不支持的命令");
            string template = info.SelectSingleNode("CmmdTxt/CDATAText")?.InnerText.Trim() ?? "";
            var ds = (XmlElement)info.SelectSingleNode("CmmdTxt/Dataset");
            var tables = new Dictionary<string, Table>();
            foreach (XmlElement t in ds.ChildNodes.OfType<XmlElement>())
            {
                var tab = new Table();
                foreach (XmlElement f in t.SelectNodes("Fields/Field"))
                {
                    tab.EName.Add(f["EName"].InnerText);
                    tab.CName.Add(f["CName"].InnerText);
                }
                foreach (XmlElement r in t.SelectNodes("Records/Record"))
                {
                    var rec = new Dictionary<string, string>();
                    var vals = r.SelectNodes("Value");
                    for (int i = 0; i < vals.Count && i < tab.EName.Count; i++) rec[tab.EName[i]] = vals[i].InnerText;
                    tab.Records.Add(rec);
                }
                tables[t.Name] = tab;
            }
            if (ds.GetAttribute("PrintType") == "2")
                return Json(true, template != "" ? template : NewTemplate(tables));
            if (template == "") return Json(false, "打印模板为空");
            string page = Fill(template, tables);
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            string printer = Regex.Replace(ds.GetAttribute("Printer"), @"[^\w\-]", "_");
            string file = Path.Combine(outDir, (printer == "" ? "default" : printer) + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
            File.WriteAllText(file, page);
            return Json(true, file);
        }

        static string NewTemplate(Dictionary<string, Table> tables)
        {
            var sb = new StringBuilder();
            if (tables.TryGetValue("pos_master", out Table m))
                for (int i = 0; i < m.EName.Count; i++)
                    sb.Append(m.EName[i] == "pay_info" || m.EName[i] == "vip_info" ? "" : m.CName[i] + "：[" + m.EName[i] + "]\\n");
            if (tables.TryGetValue("pos_detail", out Table d))
                sb.Append(string.Join(" ", d.CName) + "\\n{" + string.Join(" ", d.EName.Select(e => "[" + e + "]")) + "\\n}");
            if (m != null)
                foreach (string e in m.EName.Where(e => e == "pay_info" || e == "vip_info")) sb.Append("[" + e + "]\\n");
            return sb.ToString();
        }

        static string Fill(string template, Dictionary<string, Table> tables)
        {
            tables.TryGetValue("pos_master", out Table m);
            tables.TryGetValue("pos_detail", out Table d);
            var master = m != null && m.Records.Count > 0 ? m.Records[0] : new Dictionary<string, string>();
            string text = Regex.Replace(template, @"\{(.*?)\}", band =>
                string.Concat((d?.Records ?? new List<Dictionary<string, string>>()).Select(r => Values(band.Groups[1].Value, r))), RegexOptions.Singleline);
            return Values(text, master).Replace("\\n", Environment.NewLine);
        }

        static string Values(string text, Dictionary<string, string> rec)
        {
            return Regex.Replace(text, @"\[(\w+)\]", f => rec.TryGetValue(f.Groups[1].Value, out string v) ? v : f.Value);
        }

        static string Json(bool ok, string message)
        {
            var sb = new StringBuilder("{\"boolReturn\":" + (ok ? "true" : "false") + ",\"message\":\"");
            foreach (char c in message)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.AppendFormat("\\u{0:x4}", (int)c);
                else sb.Append(c);
            }
            return sb.Append("\"}").ToString();
        }
    }
}
