/*
 * Runs checkouts end to end from the sale form. Each test fills the cart through AddItem, then
 * Checkout arms a timer that runs a script inside the pay dialog once it is visible, and calls the
 * sale form's blocking Checkout. Scripts drive the dialog by invoking its private KeyDown and
 * click handlers by reflection. Nested dialogs, such as the discount or amount editors, are
 * answered by further When timers armed before the key that opens them. Results are read from the
 * dialog's fields and labels, the cart list, the local pos_* tables or the server's database file.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Clound.VALVOZO;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 结算：由销售界面的结算键打开，定时器代替收银员操作对话框
    /// </summary>
    [Collection("pos")]
    public class PayTests : IDisposable
    {
        readonly FrmSaleBrileNor sale;
        /// <summary>
        /// The list is static so that the static When helper can register timers. Dispose stops the
        /// ones that never fired and clears the list after each test.
        /// </summary>
        internal static readonly System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();

        /// <summary>
        /// Each test starts from a fresh database with barcodes 6901, 6902 and 6903 priced 3.5, 10
        /// and 24.37; the totals in the tests come from these prices.
        /// </summary>
        public PayTests()
        {
            TestDb.Fresh();
            TestDb.Item(1, "6901", 3.5m);
            TestDb.Item(2, "6902", 10m);
            TestDb.Item(3, "6903", 24.37m);
            sale = new FrmSaleBrileNor();
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Dispose());
            timers.Clear();
            // ToList copies the collection first, because disposing a form removes it from
            // Application.OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        /// <summary>
        /// 对话框 T 打开后执行 act
        /// </summary>
        internal static void When<T>(Action<T> act) where T : Form
        {
            var t = new Timer { Interval = 30 };
            timers.Add(t);
            t.Tick += (s, e) =>
            {
                // LastOrDefault picks the most recently opened visible T, so a newer dialog of the
                // same type wins over an older one.
                T f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                // Disposing before act keeps act to a single run, even when act blocks inside a
                // modal dialog.
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        internal static object Call(object o, string method, params object[] args)
        {
            // Only non-public instance methods are searched. A public method or an overloaded name
            // makes the lookup fail with an exception instead of calling anything.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        internal static T Get<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        internal static void Press(FrmPayBrileNor f, params Keys[] keys)
        {
            // Each key is sent one at a time straight to the dialog's FrmPay_KeyDown handler, with
            // the form as sender.
            foreach (Keys k in keys)
                Call(f, "FrmPay_KeyDown", f, new KeyEventArgs(k));
        }

        static void Type(FrmPayBrileNor f, string amount)
        {
            // '.' becomes OemPeriod and a digit becomes D0 plus its value, so "5" sends D5 and
            // "12.5" sends D1, D2, OemPeriod, D5.
            Press(f, amount.Select(c => c == '.' ? Keys.OemPeriod : Keys.D0 + (c - '0')).ToArray());
        }

        static string Amt(FrmPayBrileNor f, string name)
        {
            return Get<Label>(f, name).Text;
        }

        /// <summary>
        /// 结算键：script 操作结算窗体，超时则关掉所有对话框
        /// </summary>
        FrmPayBrileNor Checkout(Action<FrmPayBrileNor> script)
        {
            FrmPayBrileNor pay = null;
            // After 5 s the guard closes every open form except the sale form, so a script that
            // stops on a failed assertion or an unanswered dialog does not block sale.Checkout
            // forever.
            var guard = new Timer { Interval = 5000 };
            timers.Add(guard);
            guard.Tick += (s, e) => { guard.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x != sale).ToList()) f.Close(); };
            guard.Start();
            // Armed before sale.Checkout, which shows the pay dialog modally and returns only when
            // it closes. pay is captured so the caller can read the results afterwards.
            When<FrmPayBrileNor>(f => { pay = f; script(f); });
            sale.Checkout();
            guard.Dispose();
            return pay;
        }

        void Cart(params string[] barcodes)
        {
            // Each barcode must be accepted. A repeated barcode adds its price again, as the
            // totals of 20 and 30 in later tests show.
            foreach (string b in barcodes) Assert.True(sale.AddItem(b));
        }

        internal static object One(string sql, params object[] args)
        {
            return DbHelper.Scalar(sql, args);
        }

        internal static decimal Dec(string sql, params object[] args)
        {
            // The scalar is converted so amounts compare as decimal values.
            return Convert.ToDecimal(DbHelper.Scalar(sql, args));
        }

        /// <summary>
        /// 3.5 + 24.37 = 27.87 is shown as the total. After panelLine4_Click and Enter, change
        /// zhaol is expected to be 100 − 27.87 = 72.13, so that panel tenders 100. The sale is
        /// stored as sheet type 1 with two detail lines and one cash row (way 100, type 01) of
        /// 27.87, and the cart is emptied. The first sheet number is the terminal number, today's
        /// yyMMdd and 0001.
        /// </summary>
        [Fact]
        public void CashCheckoutGivesChangeAndStoresTheSale()
        {
            Cart("6901", "6903");
            FrmPayBrileNor pay = Checkout(f =>
            {
                Assert.Equal("27.87", Get<UserAmt>(f, "uTotalAmt").sale_amt);
                Call(f, "panelLine4_Click", null, EventArgs.Empty);
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(100 - 27.87m, pay.zhaol);
            Assert.Empty(FrmSaleBrileNor.listUserItem);
            Assert.Equal(27.87m, Dec("SELECT pay_amt FROM pos_master WHERE sheet_no = ?", pay.SheetNo));
            Assert.Equal("1", One("SELECT sheet_type FROM pos_master").ToString());
            Assert.Equal(2L, One("SELECT COUNT(*) FROM pos_detail WHERE sheet_no = ?", pay.SheetNo));
            Assert.Equal(27.87m, Dec("SELECT pay_amt FROM pos_pay WHERE sheet_no = ? AND pay_way = '100' AND pay_type = '01'", pay.SheetNo));
            Assert.Equal(SysPara.Jh + DateTime.Now.ToString("yyMMdd") + "0001", pay.SheetNo);
        }

        [Fact]
        public void CashSaleOpensTheDrawerBehindOneWaitForm()
        {
            // The money box is set to COM9 with no printer link. Opening it is expected to fail
            // with a message shown on the test's own thread, to leave no FrmWait open, and to log
            // one open-drawer row. SysPara.Instance is reset afterwards so these settings do not
            // reach later tests.
            SysPara.Instance = new SetupSet();
            SysPara.Instance.setupMoneyBox.MoneyBoxPort = "COM9";
            SysPara.Instance.setupMoneyBox.IsConPrinter = false;
            Cart("6901");
            // 打印线程上的提示由界面线程显示
            int shownOn = 0;
            MessageBoxEx.OnShow = t => { if (t.StartsWith("无法打开钱箱")) shownOn = System.Threading.Thread.CurrentThread.ManagedThreadId; };
            FrmPayBrileNor pay = Checkout(f => Press(f, Keys.Enter));
            MessageBoxEx.OnShow = null;
            SysPara.Instance = new SetupSet();
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, shownOn);
            Assert.Empty(Application.OpenForms.OfType<FrmWait>());
            Assert.Equal(1L, One("SELECT COUNT(*) FROM pos_log WHERE oper_type = ?", ((int)PosLogType.打开钱箱).ToString()));
        }

        internal static object Cloud(TestServer srv, string sql, params object[] args)
        {
            // Opens the server's SQLite file directly, with a new connection for each call and
            // positional parameters in argument order.
            using (var con = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + srv.DbFile + ";Version=3;"))
            {
                con.Open();
                using (var cmd = new Mono.Data.Sqlite.SqliteCommand(sql, con))
                {
                    foreach (object a in args) cmd.Parameters.Add(new Mono.Data.Sqlite.SqliteParameter { Value = a });
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// With ServerUrl at an unreachable port, the first sale is still saved locally with
        /// upload_flag "0". After the address is restored, the second checkout is expected to
        /// upload both sheets. No local sheet stays pending, and the server holds two masters, the
        /// second sheet's payment of 10 and the first sheet's line for 商品1.
        /// </summary>
        [Fact]
        public void ASaleTheServerDidNotTakeGoesWithTheNextUpload()
        {
            using (TestServer srv = TestServer.Start())
            {
                string url = SysPara.ServerUrl;
                SysPara.ServerUrl = "http://127.0.0.1:1/";
                Cart("6901");
                FrmPayBrileNor first = Checkout(f => Press(f, Keys.Enter));
                Assert.Equal(DialogResult.OK, first.DialogResult);
                Assert.Equal("0", One("SELECT upload_flag FROM pos_master WHERE sheet_no = ?", first.SheetNo));
                SysPara.ServerUrl = url;
                Cart("6902");
                FrmPayBrileNor second = Checkout(f => Press(f, Keys.Enter));
                Assert.Equal(0L, One("SELECT COUNT(*) FROM pos_master WHERE upload_flag = '0'"));
                Assert.Equal(2L, Cloud(srv, "SELECT COUNT(*) FROM pos_master"));
                Assert.Equal(10m, Convert.ToDecimal(Cloud(srv, "SELECT pay_amt FROM pos_pay WHERE sheet_no = '" + second.SheetNo + "'")));
                Assert.Equal("商品1", Cloud(srv, "SELECT item_name FROM pos_detail WHERE sheet_no = '" + first.SheetNo + "'"));
            }
        }

        /// <summary>
        /// Two 6902 lines total 20. Typing 5 and pressing Enter books 5 and leaves 15 due, with the
        /// dialog still open. The second Enter pays exactly the remaining 15, so change is 0 and
        /// pos_pay holds 5 then 15 by sheet_sort.
        /// </summary>
        [Fact]
        public void PaymentInTwoParts()
        {
            Cart("6902", "6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                Type(f, "5");
                Press(f, Keys.Enter);
                Assert.Equal("5.00", Amt(f, "lblYiShou"));
                Assert.Equal("15.00", Amt(f, "lblDais"));
                Assert.Equal(DialogResult.None, f.DialogResult);
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(0, pay.zhaol);
            Assert.Equal(new[] { 5m, 15m }, DbHelper.Query("SELECT pay_amt FROM pos_pay ORDER BY sheet_sort").Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r[0])));
        }

        /// <summary>
        /// With IsMoneyRudPriceAmt set to "3", the total of 24.37 is expected to become payable
        /// 24.3. The 0.07 taken off is stored as its own pay row of type 04 marked as automatic
        /// rounding, and the master's pay_amt is the rounded 24.3.
        /// </summary>
        [Fact]
        public void AutomaticRoundingIsBookedAsItsOwnPayRow()
        {
            TestDb.Para("IsMoneyRudPriceAmt", "3");
            Cart("6903");
            FrmPayBrileNor pay = Checkout(f => Press(f, Keys.Enter));
            Assert.Equal(24.3m, pay.payable);
            Assert.Equal(0.07m, Dec("SELECT pay_amt FROM pos_pay WHERE pay_type = '04' AND pay_memo = '自动抹零'"));
            Assert.Equal(24.3m, Dec("SELECT pay_amt FROM pos_master"));
        }

        /// <summary>
        /// Three 6902 lines total 30. F4 opens the amount editor: 11 is refused with the AW limit
        /// message, while 2 is accepted and leaves 28 due. The 2 is stored as pay type 05 with an
        /// ML_Clean log line that carries the amount.
        /// </summary>
        [Fact]
        public void ManualRoundingNeedsRightAWWithinItsLimit()
        {
            Cart("6902", "6902", "6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                // The editor is answered through its first TextBox and first Button in Controls
                // order, so reordering its controls changes what gets filled in.
                When<FrmItemEdit>(e => { e.Controls.OfType<TextBox>().First().Text = "11"; e.Controls.OfType<Button>().First().PerformClick(); });
                Press(f, Keys.F4);
                Assert.Equal("超出权限[AW]额度", MessageBoxEx.LastText);
                When<FrmItemEdit>(e => { e.Controls.OfType<TextBox>().First().Text = "2"; e.Controls.OfType<Button>().First().PerformClick(); });
                Press(f, Keys.F4);
                Assert.Equal("28.00", Amt(f, "lblDais"));
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(2m, Dec("SELECT pay_amt FROM pos_pay WHERE pay_type = '05' AND pay_memo = '手动抹零'"));
            Assert.Equal("手动抹零：2", One("SELECT oper_txt FROM pos_log WHERE oper_type = ?", ((int)LogType.ML_Clean).ToString()));
        }

        /// <summary>
        /// Arms the whole-order discount dialog: the radio button chooses net price when byPrice is
        /// true and a percentage otherwise, then the value is entered and OK is pressed. It has to
        /// be armed before D is pressed.
        /// </summary>
        static void Discount(bool byPrice, string value)
        {
            When<FrmDisAllBrileNor>(d =>
            {
                Get<RadioButton>(d, byPrice ? "rbPrice" : "rbDiscount").Checked = true;
                Get<TextBox>(d, "txtValue").Text = value;
                Get<Button>(d, "btnOk").PerformClick();
            });
        }

        [Fact]
        public void WholeOrderDiscountByPercentThenByNetPriceRepricesTheLines()
        {
            Cart("6902", "6903");
            MessageBoxEx.AutoAnswer = DialogResult.Yes;
            FrmPayBrileNor pay = Checkout(f =>
            {
                Discount(false, "40");
                Press(f, Keys.D);
                Assert.Contains("A7", MessageBoxEx.LastText);
                Assert.Equal(34.37m, f.payable);
                Discount(false, "85");
                Press(f, Keys.D);
                Assert.Equal(29.21m, f.payable);
                Assert.Equal(new[] { 8.5m, 20.71m }, FrmSaleBrileNor.listUserItem.Select(u => u.sale_amt));
                Press(f, Keys.D);
                Assert.Equal(34.37m, f.payable);
                Assert.Equal(new[] { 10m, 24.37m }, FrmSaleBrileNor.listUserItem.Select(u => u.sale_amt));
                Discount(true, "30");
                Press(f, Keys.D);
                Assert.Equal(30m, f.payable);
                Assert.Equal(30m, FrmSaleBrileNor.listUserItem.Sum(u => u.sale_amt));
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(30m, Dec("SELECT SUM(sale_amt) FROM pos_detail"));
            Assert.Equal(2L, One("SELECT COUNT(*) FROM pos_detail WHERE sale_memo = ',整单打折'"));
            Assert.Equal(3L, One("SELECT COUNT(*) FROM pos_log WHERE oper_type = '2'"));
        }

        /// <summary>
        /// A 90 percent discount lowers the line to 9. Escape must cancel the checkout, put the
        /// line back to 10 in the cart, log the cancellation and store no sheet.
        /// </summary>
        [Fact]
        public void CancelUndoesTheDiscountAndKeepsTheCart()
        {
            Cart("6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                Discount(false, "90");
                Press(f, Keys.D);
                Assert.Equal(9m, FrmSaleBrileNor.listUserItem[0].sale_amt);
                Press(f, Keys.Escape);
            });
            Assert.Equal(DialogResult.Cancel, pay.DialogResult);
            Assert.Equal(10m, FrmSaleBrileNor.listUserItem.Single().sale_amt);
            Assert.Equal("取消结算", One("SELECT oper_txt FROM pos_log WHERE oper_type = ?", ((int)LogType.Pay_Cancel).ToString()));
            Assert.Equal(0L, One("SELECT COUNT(*) FROM pos_master"));
        }

        /// <summary>
        /// After SwitchReturn the dialog labels the amount as refund due. Enter stores a
        /// Return-type sheet with pay_amt −10, a cash row of −10 and quantity −1.
        /// </summary>
        [Fact]
        public void RefundIsCheckedOutWithNegativeAmounts()
        {
            sale.SwitchReturn();
            Cart("6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                Assert.Equal("应退:", Get<Label>(f, "lblAmt").Text);
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(-10m, Dec("SELECT pay_amt FROM pos_master"));
            Assert.Equal(((int)SellWay.Return).ToString(), One("SELECT sheet_type FROM pos_master"));
            Assert.Equal(-10m, Dec("SELECT pay_amt FROM pos_pay WHERE pay_type = '01'"));
            Assert.Equal(-1m, Dec("SELECT item_qty FROM pos_detail"));
        }

        /// <summary>
        /// On a refund of −10, manual rounding of 0.5 gives −9.5, so the rounding moves the amount
        /// toward zero. A later discount is then refused with the already-rounded message, and
        /// Escape ends the checkout.
        /// </summary>
        [Fact]
        public void RefundWithManualRoundingRefusesALaterDiscount()
        {
            sale.SwitchReturn();
            Cart("6902");
            MessageBoxEx.AutoAnswer = DialogResult.Yes;
            Checkout(f =>
            {
                When<FrmItemEdit>(e => { e.Controls.OfType<TextBox>().First().Text = "0.5"; e.Controls.OfType<Button>().First().PerformClick(); });
                Press(f, Keys.F4);
                Assert.Equal(-9.5m, f.payable);
                Press(f, Keys.D);
                Assert.Equal("已经手动抹零，不允许再折扣", MessageBoxEx.LastText);
                Press(f, Keys.Escape);
            });
        }

        /// <summary>
        /// In farm-trade mode, a pos_poison record set on the dialog before paying is stored under
        /// the sale's sheet number.
        /// </summary>
        [Fact]
        public void FarmTradeSavesThePoisonRecordWithTheSale()
        {
            SysPara.Trade = PosTrade.农贸;
            Cart("6901");
            FrmPayBrileNor pay = Checkout(f =>
            {
                f.poison = new pos_poison { check_no = "NC001", check_result = "合格" };
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(pay.SheetNo, One("SELECT sheet_no FROM pos_poison WHERE check_no = 'NC001'"));
        }

        /// <summary>
        /// A pos_master row with the dialog's sheet number is inserted first, so the save is
        /// expected to fail, show a 保存销售单失败 message and keep the dialog open. After that row is
        /// deleted, a second Enter succeeds. Only one pay row exists, so the failed attempt left
        /// none behind.
        /// </summary>
        [Fact]
        public void AFailedSaveKeepsTheDialogOpenAndCanBeRetried()
        {
            Cart("6901");
            FrmPayBrileNor pay = Checkout(f =>
            {
                DbHelper.Execute("INSERT INTO pos_master (sheet_no) VALUES (?)", f.SheetNo);
                Press(f, Keys.Enter);
                Assert.Contains("保存销售单失败", MessageBoxEx.LastText);
                Assert.Equal(DialogResult.None, f.DialogResult);
                DbHelper.Execute("DELETE FROM pos_master");
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal(1L, One("SELECT COUNT(*) FROM pos_pay"));
        }

        /// <summary>
        /// The pay dialog is built with NewPay and shown modelessly, so Press runs at once without
        /// a timer. The private sellWay is set to the exchange-return mode by reflection, and a row
        /// numbered "C" plus the dialog's number is inserted beforehand. The test expects this
        /// clash to stop the sale: no master row under the dialog's own number and no OK result.
        /// </summary>
        [Fact]
        public void AFailedExchangeReturnSheetStopsTheSale()
        {
            Cart("6902");
            using (FrmPayBrileNor f = sale.NewPay())
            {
                typeof(FrmPayBrileNor).GetField("sellWay", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, SellWay.换购退货);
                f.totalAmt = 5;
                f.Show();
                DbHelper.Execute("INSERT INTO pos_master (sheet_no) VALUES (?)", "C" + f.SheetNo);
                Press(f, Keys.Enter);
                Assert.Equal(0L, One("SELECT COUNT(*) FROM pos_master WHERE sheet_no = ?", f.SheetNo));
                Assert.NotEqual(DialogResult.OK, f.DialogResult);
            }
        }
    }
}
