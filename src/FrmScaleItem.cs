/*
 * Sends one item to a networked label scale as a single text line and waits for a one-line reply.
 * The constructor builds the dialog in code and shows the target scale, PLU, price and hot key.
 * Send runs from the button or from Enter. It opens a TCP connection, writes the line in the
 * Print.GBK encoding and reads the reply with the same encoding. Only an exact OK reply counts as
 * success, and only then is the hot key saved through BizHotkey.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 商品下发条码秤：把商品作为 PLU pluNo、带热键组 grp 里的热键，经网络发给设置里选的条码秤
    /// （SelScaleShow.ip，ip 或 ip:端口，默认端口 4001）。每个 PLU 一行 GBK 文字，回车换行结束：
    /// PLU,PLU号,货号,品名,单价,类型(0 称重 1 计件),热键组,热键；秤回一行 OK，或 ERR 与原因
    /// </summary>
    public class FrmScaleItem : Form
    {
        public const int DefaultPort = 4001;
        readonly bi_item item;
        readonly int pluNo, grp;
        readonly BizHotkey bizHotkey = new BizHotkey();
        public Label lblItem = new Label { Location = new Point(20, 20), Size = new Size(420, 80), Font = new Font("微软雅黑", 11F) };

        public FrmScaleItem(bi_item item, int pluNo, int grp)
        {
            this.item = item;
            this.pluNo = pluNo;
            this.grp = grp;
            Text = "下发电子秤";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 160);
            // KeyPreview lets the form's KeyDown see Enter and Escape even while a button has
            // focus.
            KeyPreview = true;
            SelScaleSet s = SysPara.Instance.SelScaleShow;
            lblItem.Text = "条码秤：" + s.scalgeEBDownName + " " + s.ip + "\nPLU " + pluNo + "  " + item.item_name + "  " + item.sale_prc.ToString("0.00")
                + "元  热键 " + bizHotkey.GetHotKey(grp, pluNo);
            var btnSend = new Button { Text = "下发(Enter)", Location = new Point(220, 110), Size = new Size(110, 36) };
            var btnClose = new Button { Text = "关闭(Esc)", Location = new Point(340, 110), Size = new Size(100, 36) };
            btnSend.Click += (o, e) => Send();
            btnClose.Click += (o, e) => Close();
            KeyDown += (o, e) =>
            {
                if (e.KeyCode == Keys.Enter) Send();
                else if (e.KeyCode == Keys.Escape) Close();
            };
            Controls.AddRange(new Control[] { lblItem, btnSend, btnClose });
        }

        /// <summary>
        /// 发送 PLU，秤收下后记下热键
        /// </summary>
        public bool Send()
        {
            string addr = SysPara.Instance.SelScaleShow.ip.ToStringEx().Trim();
            int key = bizHotkey.GetHotKey(grp, pluNo);
            // Without item_subno, the code is pluNo padded to five digits; for example, 42 becomes
            // 00042.
            string code = string.IsNullOrEmpty(item.item_subno) ? pluNo.ToString("D5") : item.item_subno;
            // Commas in the name become spaces so the name cannot split into extra fields.
            // item_flag "02" sends type 1; every other flag sends 0.
            string line = string.Join(",", "PLU", pluNo, code, item.item_name.ToStringEx().Replace(",", " "), item.sale_prc.ToString("0.00"),
                item.item_flag == "02" ? 1 : 0, grp, key);
            string reply;
            try
            {
                if (addr == "") throw new Exception("请先设置条码秤地址");
                // The last colon splits host from port, so host:5000 gives port 5000; with no
                // colon, DefaultPort is used.
                int i = addr.LastIndexOf(':');
                using (var tc = new TcpClient())
                {
                    // Wait returns false after 3 seconds, while a failed connect throws an
                    // AggregateException, whose inner message the catch shows.
                    if (!tc.ConnectAsync(i < 0 ? addr : addr.Substring(0, i), i < 0 ? DefaultPort : addr.Substring(i + 1).ToIntEx()).Wait(3000))
                        throw new Exception("连接条码秤超时");
                    NetworkStream ns = tc.GetStream();
                    // Limits the wait for the reply line to 3 seconds.
                    ns.ReadTimeout = 3000;
                    byte[] b = Print.GBK.GetBytes(line + "\r\n");
                    ns.Write(b, 0, b.Length);
                    reply = new StreamReader(ns, Print.GBK).ReadLine();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmScaleItem), ex);
                reply = (ex.InnerException ?? ex).Message;
            }
            // A null reply, an ERR line or an exception message all count as failure, and nothing
            // is saved.
            if (reply != "OK")
            {
                MessageBoxEx.Show(this, "下发失败:" + reply);
                return false;
            }
            bizHotkey.SaveHotKey(grp, key, pluNo, item.item_name);
            MessageBoxEx.Show(this, "下发成功，热键 " + key);
            return true;
        }
    }
}
