/*
 * Checks what receipts, food labels, the cash drawer, customer displays and the video overlay send
 * out. Each test either runs a cash sale through the payment form or calls the print classes
 * directly, then reads what arrived on a Pty opened under the configured port name. The
 * constructor installs the set field as SysPara.Instance, so tests configure devices by editing
 * set before printing, and Dispose puts a default SetupSet back. CashSale adds the items, runs an
 * optional script on the payment form, clicks a quick-cash panel, presses Enter, and asserts that
 * checkout ended OK. Each Pty is opened before the print and read after it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using MILELOR.Utility;
using Xunit;
using static MILELOR.Cloud.VALVOZO.Tests.PayTests;
using Timer = System.Windows.Forms.Timer;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 打印与设备：由销售界面结算（付 100 现金）或设置窗体触发，设备为 socat 伪终端
    /// </summary>
    [Collection("pos")]
    public class PrintTests : IDisposable
    {
        readonly FrmSaleBrileNor sale;
        /// <summary>
        /// This settings object is edited by every test and installed as SysPara.Instance in the
        /// constructor.
        /// </summary>
        SetupSet set = new SetupSet();

        public PrintTests()
        {
            TestDb.Fresh();
            SysPara.Instance = set;
            TestDb.Item(1, "6901", 3.5m);
            TestDb.Item(3, "6903", 24.37m);
            // Item 1 gets a subno and a unit, which the receipt layouts print; item 3 has neither,
            // so its subno column is blank.
            DbHelper.Execute("UPDATE bi_item SET item_subno = 'A01', unit_no = '瓶' WHERE item_id = 1");
            // Parameter 1006's text is what the receipt header prints above the sheet number.
            TestDb.Para("1006", "示例路1号");
            sale = new FrmSaleBrileNor();
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            timers.Clear();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            // A fresh default SetupSet keeps this test's device settings out of later tests.
            SysPara.Instance = new SetupSet();
        }

        /// <summary>
        /// 结算：script 之后付 100 现金；超时关掉对话框
        /// </summary>
        FrmPayBrileNor CashSale(Action<FrmPayBrileNor> script, params string[] barcodes)
        {
            foreach (string b in barcodes) Assert.True(sale.AddItem(b));
            FrmPayBrileNor pay = null;
            var guard = new Timer { Interval = 8000 };
            timers.Add(guard);
            // Closes every form except the sale screen after eight seconds, so an unanswered
            // dialog cannot hang the test.
            guard.Tick += (s, e) => { guard.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x != sale).ToList()) f.Close(); };
            guard.Start();
            When<FrmPayBrileNor>(f =>
            {
                pay = f;
                script?.Invoke(f);
                // The panel click enters a quick cash amount: 100 for the 27.87 bill and 50 for
                // the 24.37 bill, as the receipt and display assertions show. Enter then completes
                // checkout.
                Call(f, "panelLine4_Click", null, EventArgs.Empty);
                Call(f, "FrmPay_KeyDown", f, new KeyEventArgs(Keys.Enter));
            });
            sale.Checkout();
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            return pay;
        }

        [Fact]
        public void Receipt_SerialPrinter_FollowsTheSaleAndTheLayout()
        {
            set.setupPrintSet.PrintType = PrintMode.串口打印机;
            set.setupPrintSet.PrinterName = "COM45";
            // PrintNum 2 prints two copies. Each copy ends with CutPaperCmd (codes 29, 86, 66, 0,
            // the separator below), so splitting gives two equal copies and an empty tail.
            set.setupPrintSet.PrintNum = 2;
            set.setupPrintSet.PrintLine = 40;
            set.setupPrintPageSet.CutPaperCmd = "29,86,66,0";
            set.setupPrintPageSet.isPrintSubno = true;
            set.setupPrintPageSet.SubnoWidth = 4;
            set.setupPrintPageSet.NameWidth = 12;
            set.setupPrintPageSet.IsPrintUnit = true;
            set.setupPrintPageSet.QtyWidth = 8;
            set.setupPrintPageSet.IsPrintFlowNo = true;
            set.setupPrintPageSet.IsPrintSumQty = true;
            using (Pty printer = new Pty("COM45"))
            {
                FrmPayBrileNor pay = CashSale(null, "6901", "6903");
                byte[] raw = printer.Read();
                // 钱箱接在打印机上（默认）：现金结算先开钱箱
                Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA }, raw.Take(5));
                string text = MILELOR.Cloud.POS.Pub.Print.GBK.GetString(raw, 5, raw.Length - 5);
                string[] copies = text.Split(new[] { "\u001dVB\0" }, StringSplitOptions.None);
                Assert.Equal(3, copies.Length);
                Assert.Equal("", copies[2]);
                Assert.Equal(copies[0], copies[1]);
                Assert.StartsWith("\u001b@\u001b3(\u001ba\u0001欢迎光临\n\u001b!\0\u001d!\0\u001ba\0           示例路1号\n单号：" + pay.SheetNo + "\n流水号：0001\n机号：", copies[0]);
                // The body starts at the first dashes and follows the column widths set above. The
                // total is 3.50 + 24.37 = 27.87, and the change is 100 - 27.87 = 72.13.
                string body = copies[0].Substring(copies[0].IndexOf("--"));
                Assert.Equal(string.Join("\n",
                    "--------------------------------",
                    "品名           单价数量单位    金额",
                    "A01 商品1      3.50 1.00/瓶    3.50",
                    "    商品3     24.37    1.00   24.37",
                    "--------------------------------",
                    "数量合计：2.00",
                    "应收金额：27.87",
                    "现金：27.87",
                    "实收金额：100.00",
                    "找零：72.13",
                    "--------------------------------",
                    "谢谢惠顾",
                    "\u001bd\u0004"), body);
            }
        }

        [Fact]
        public void CashSale_OpensTheDrawerOnItsOwnPort()
        {
            // With the drawer not on the printer, the same five bytes go to its own port COM46,
            // and the opening is logged as a success.
            set.setupMoneyBox.IsConPrinter = false;
            set.setupMoneyBox.MoneyBoxPort = "COM46";
            using (Pty drawer = new Pty("COM46"))
            {
                CashSale(null, "6901");
                Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA }, drawer.Read());
            }
            Assert.Equal("打开钱箱成功", DbHelper.Scalar("SELECT oper_txt FROM pos_log WHERE oper_type = ?", ((int)PosLogType.打开钱箱).ToString()));
        }

        [Fact]
        public void Checkout_ShowsTheAmountsOnTheCustomerDisplays()
        {
            // The bill is 24.37 and 50 is received, so 0 remains due and 25.63 is change. The
            // window sits DisPaly_X from the left, and the pole port's output ends with the total
            // and then the change.
            set.setupMoneyBox.SelecdGuestDvType = "COM43";
            set.setupOpSet.IsUserDis = true;
            set.setupOpSet.DisPaly_X = 10;
            using (Pty pole = new Pty("COM43"))
            {
                CashSale(null, "6903");
                Form window = Application.OpenForms["FrmShowDisplay"];
                Assert.Equal("应收：24.37\n已收：50.00\n待收：0.00\n找零：25.63\n抹零：0", window.Controls[0].Text);
                Assert.Equal(10, window.Left);
                Assert.EndsWith("\f\u001bs2\u001bQA24.37\r\f\u001bs4\u001bQA25.63\r", pole.Text());
            }
        }

        [Fact]
        public void WholeOrderDiscount_IsSentToTheVideoOverlay()
        {
            set.setupVideoSet.IsVideo = true;
            set.setupVideoSet.VideoPort = "COM44";
            // AutoAnswer replies Yes to each confirmation. The first D applies a 90 whole-order
            // discount through the dialog, and the second D cancels it.
            MessageBoxEx.AutoAnswer = DialogResult.Yes;
            using (Pty video = new Pty("COM44"))
            {
                CashSale(f =>
                {
                    When<FrmDisAllBrileNor>(d =>
                    {
                        d.Controls.Find("txtValue", true)[0].Text = "90";
                        ((Button)d.Controls.Find("btnOk", true)[0]).PerformClick();
                    });
                    Call(f, "FrmPay_KeyDown", f, new KeyEventArgs(Keys.D));
                    Call(f, "FrmPay_KeyDown", f, new KeyEventArgs(Keys.D));
                }, "6903");
                // Splitting on form feeds gives three parts; the last two are the discount message
                // and the cancel message, the latter centred with 14 spaces on each side.
                string[] msgs = video.Text().Split('\f');
                Assert.Equal(3, msgs.Length);
                Assert.Contains("整单折扣:", msgs[1]);
                Assert.Equal(new string(' ', 14) + "取消整单折扣" + new string(' ', 14) + "\r\n", msgs[2]);
            }
        }

        [Fact]
        public void FoodLabels_OneForEachPortion()
        {
            set.setupFoodSet.IsLabelPrint = true;
            set.setupFoodSet.LabePrintMold = "40*30";
            set.setupFoodSet.LabePrintName = "COM47";
            using (Pty labels = new Pty("COM47"))
            {
                FrmPayBrileNor pay = CashSale(null, "6901", "6901");
                string text = labels.Text();
                // Two 6901 of quantity 1 give two labels, each ending with one PRINT command.
                Assert.Equal(2, text.Split(new[] { "PRINT 1,1" }, StringSplitOptions.None).Length - 1);
                Assert.StartsWith("SIZE 40 mm,30 mm\r\nGAP 2 mm,0 mm\r\nCLS\r\nTEXT 16,8,\"TSS24.BF2\",0,1,1,\"欢迎光临\"\r\n"
                    + "TEXT 16,52,\"TSS24.BF2\",0,1,1,\"商品1  1/1\"\r\nTEXT 16,97,\"TSS24.BF2\",0,1,1,\"￥3.50  1\"\r\n", text);
                Assert.Contains("\"" + pay.SheetNo + " ", text);
                // 整数量每份一张，称重的一张
                string msg = "";
                var lines = new List<pos_detail>
                {
                    new pos_detail { item_name = "奶茶", item_qty = 2, sale_prc = 8, sale_amt = 16, sale_memo = ",少糖" },
                    new pos_detail { item_name = "苹果", item_qty = 1.235m, sale_prc = 6, sale_amt = 7.41m }
                };
                // When lines are printed directly, quantity 2 gives two labels marked 1/2 and 2/2
                // at the unit price 8.00, while the 1.235 weighed line gives a single label that
                // shows its weight.
                Assert.True(BizPrintBarcode.Print(lines, new pos_master { sheet_no = "S1" }, ref msg), msg);
                // Only the output after the first sale's labels is read. Each TEXT line's quoted
                // value is cut out, so every label yields five values: the second is name and
                // portion, the third is price.
                List<string> values = labels.Text().Substring(text.Length).Split('\n').Where(l => l.StartsWith("TEXT"))
                    .Select(l => l.Substring(l.IndexOf(",\"", l.IndexOf("BF2")) + 2).TrimEnd('\r', '"')).ToList();
                Assert.Equal(new[] { "奶茶  1/2", "￥8.00", "奶茶  2/2", "￥8.00", "苹果  1/1", "￥7.41  1.235" }, values.Where((v, i) => i % 5 == 1 || i % 5 == 2));
                // The first label's fourth value is the memo without its leading comma;
                // values[14], the third label's fifth value, starts with sheet S1.
                Assert.Equal("少糖", values[3]);
                Assert.StartsWith("S1 ", values[14]);
            }
        }

        [Fact]
        public void TemplatePrint_FillsTheTemplateThroughThePrintService()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");
            Directory.CreateDirectory(Path.Combine(dir, "PrintTDModel"));
            // The template fills bracketed fields, repeats the part in braces for each line, and
            // writes the literal \n as a line break.
            File.WriteAllText(Path.Combine(dir, "PrintTDModel", "t1"), "[sheet_type] [sheet_no]\\n{[item_subno] [item_name] [item_qty]x[sale_prc]\\n}[pay_info]\n");
            // Binding port 0 and stopping again yields a free loopback port, which the INI gives
            // to the print service and the settings give to the template printer.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            File.WriteAllText(Path.Combine(dir, "bwWebDriveSrv.INI"), "[Option]\r\nSrvPort=" + port + "\r\n");
            // Clearing out leaves only this run's page for Single to find.
            if (Directory.Exists(Path.Combine(dir, "out"))) Directory.Delete(Path.Combine(dir, "out"), true);
            set.setupPrintSet.PrinterName = "COM48";
            set.setupPrintSet.IsNormalPrint = false;
            set.setupPrintSet.IsTDPrint = true;
            set.setupPrintSet.TDPrintName = "TD1";
            set.setupPrintSet.TDPrintModel = "t1";
            set.setupPrintSet.TDPrintPort = port.ToString();
            try
            {
                FrmPayBrileNor pay = CashSale(null, "6901", "6903");
                string page = File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "out"), "TD1_*.txt").Single());
                // Item 3 has no subno, so its line starts with a space; line breaks are compared
                // as Environment.NewLine.
                Assert.Equal("销售单 " + pay.SheetNo + "\nA01 商品1 1.00x3.50\n 商品3 1.00x24.37\n[现金] 支付金额：27.87".Replace("\n", Environment.NewLine), page);
                set.setupPrintSet.TDPrintModel = "none";
                string msg = "";
                // A template name with no file makes TDPrintData fail and name the template.
                Assert.False(new BizPrintTD().TDPrintData(new pos_master(), new List<pos_detail>(), null, null, ref msg));
                Assert.Equal("打印模板不存在：none", msg);
            }
            finally
            {
                // The service's process id is the first space-separated field of the pid file; the
                // finally block kills the process even when an assert fails.
                Process.GetProcessById(File.ReadAllText(Path.Combine(dir, "bwWebDriveSrv.pid")).Split(' ')[0].ToIntEx()).Kill();
            }
        }

        [Fact]
        public void SettingsTestPrint_SucceedsOnThePortAndReportsAMissingOne()
        {
            set.setupPrintSet.PrintType = PrintMode.串口打印机;
            // Saved SelIndex 5 is the list entry that prints to COM6, and index 4 prints to COM5.
            // No Pty opens COM5, so the second test print fails and names it.
            set.setupPrintSet.SelIndex = 5;
            Xml.SaveConfig(set, "", "Config.xml");
            using (Pty printer = new Pty("COM6"))
            using (FrmSetupBrileNor frm = new FrmSetupBrileNor())
            {
                frm.Show();
                // Pumping messages for about half a second lets the shown form finish loading.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(25); }
                Func<string> testPrint = () =>
                {
                    // LastText is cleared so the polling sees only this print's message; it waits
                    // up to 100 rounds of 20 ms.
                    MessageBoxEx.LastText = null;
                    Call(frm, "btnTestPrint_Click", null, EventArgs.Empty);
                    for (int i = 0; i < 100 && MessageBoxEx.LastText == null; i++) { Application.DoEvents(); Thread.Sleep(20); }
                    return MessageBoxEx.LastText;
                };
                Assert.Equal("打印成功", testPrint());
                Assert.Contains("示例打印测试\n\u001b!\0\u001d!\0\u001ba\00123456798 \nabcdefg \nhijklmn \nopqrstuvwxyz \n打印结束 \n", printer.Text());
                ((MILELOR.Cloud.POS.ControlEx.PanelPrintSet)typeof(FrmSetupBrileNor).GetField("PnlPrintSet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).cmbPrintList.SelectedIndex = 4;
                Assert.Equal("打印失败，失败原因：COM5：", testPrint().Substring(0, 15));
            }
        }

        [Fact]
        public void Receipt_LineSwitchesMemberAndExchangeLines()
        {
            set.setupPrintSet.PrintType = PrintMode.并口打印机;
            set.setupPrintSet.PrinterName = "LPT41";
            SetupPrintPageSet page = set.setupPrintPageSet;
            page.IsPrintSheetNo = page.IsPrintSaleTime = page.IsPrintSumMoney = false;
            page.IsPrintSubNoNewLine = page.IsPrintBarcode = page.IsPrintOrgPrice = page.IsTrimZero = true;
            page.PrintBarcodeLen = 4;
            page.IsPrintVipCard = page.IsPrintPartVipNo = page.IsPrintVipName = page.IsPrintVipStore = page.IsPrintThisVipIntegral = true;
            var d = new pos_detail { item_id = 1, item_barcode = "6901234", item_name = "商品1", item_qty = 2, org_prc = 4, sale_prc = 3.5m, sale_amt = 7, vip_integral = 7 };
            var back = new pos_detail { item_id = 3, item_barcode = "6903", item_name = "商品3", item_qty = 1, org_prc = 24.37m, sale_prc = 24.37m, sale_amt = 24.37m };
            var vip = new vip_infoResult { card_no = "88001234", vip_name = "小明", spare_amt = 100 };
            var pays = new List<pos_pay>
            {
                new pos_pay { pay_way = "100", pay_type = "01", pay_amt = -17.87m },
                new pos_pay { pay_way = "100", pay_type = "05", pay_amt = 0.5m }
            };
            string msg = "";
            using (Pty printer = new Pty("LPT41"))
            {
                // Sheet type 11 prints the exchange header. The returned item gets its own section
                // with the 24.37 original amount passed last, and the member lines show the card
                // masked to 880*1234 and 7 points for this sale.
                Assert.True(new BizSale().PrintData(new pos_master { sheet_type = "11", pay_amt = -17.87m }, new List<pos_detail> { d }, pays, vip, null, null,
                    ref msg, PrintType.Normal, null, new List<pos_detail> { back }, 24.37m), msg);
                string text = printer.Text();
                Assert.Contains("换购单\n", text);
                Assert.Contains("\n品名\n   单价  数量\n1234          商品1\n    3.5     2\n原价：4  折让：1\n", text);
                Assert.Contains("\n应收金额：-17.87\n现金：-17.87\n实收金额：-17.87\n找零：0\n", text);
                Assert.Contains("\n换购退回商品：\n6903          商品3\n  24.37     1\n原单金额：24.37\n", text);
                Assert.Contains("\n会员卡号：880*1234\n会员名称：小明\n储值余额：100\n本次积分：7\n", text);
            }
            // In driver mode an unknown printer name makes PrintData fail and name the printer;
            // with no printer set it fails with a not-set message.
            set.setupPrintSet.PrintType = PrintMode.打印驱动;
            set.setupPrintSet.PrinterName = "没有这台打印机";
            Assert.False(new BizSale().PrintData(new pos_master(), new List<pos_detail>(), null, null, null, null, ref msg, PrintType.Normal, null, null, 0));
            Assert.Equal("打印机 没有这台打印机 不存在", msg);
            set.setupPrintSet.PrintType = PrintMode.无打印机外设;
            Assert.False(new BizSale().PrintData(new pos_master(), new List<pos_detail>(), null, null, null, null, ref msg, PrintType.Normal, null, null, 0));
            Assert.Equal("未设置打印机", msg);
        }

        [Fact]
        public void Cashbox_ThroughAParallelPrinterOrRefusedWithoutOne()
        {
            set.setupPrintSet.PrintType = PrintMode.并口打印机;
            set.setupPrintSet.PrinterName = "LPT42";
            string msg = "";
            using (Pty pty = new Pty("LPT42"))
            {
                // With the drawer on a parallel printer, Open writes the five drawer bytes to
                // LPT42; with no printer set it refuses.
                Assert.True(MILELOR.Cloud.POS.Device.Cashbox.Open(ref msg), msg);
                Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x19, 0xFA }, pty.Read());
            }
            set.setupPrintSet.PrintType = PrintMode.无打印机外设;
            Assert.False(MILELOR.Cloud.POS.Device.Cashbox.Open(ref msg));
            Assert.Equal("钱箱接在打印机上，但未设置打印机", msg);
        }
    }
}
