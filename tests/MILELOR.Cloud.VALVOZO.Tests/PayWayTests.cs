/*
 * Drives the sale and payment forms end to end against a fresh local database and a test server
 * that answers for the payment gateway, the coupon service and the member service. Each test fills
 * the cart, opens checkout through Checkout and scripts the dialogs with When, Ok and Press from
 * PayTests. It then checks the rows each payment way writes to pos_pay and what BizSale.Upload
 * changes on the server. Checkout's guard timers go into the shared timers list, which Dispose
 * clears before it disposes the forms and stops the server. Tests share the "pos" collection, so
 * they do not run in parallel over the static cart and message state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Clound.VALVOZO;
using Xunit;
using static MILELOR.Cloud.VALVOZO.Tests.PayTests;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 结算的其他付款方式、提货单、按单退货与换购，对着云端替身（网关、店宝贝、会员）
    /// </summary>
    [Collection("pos")]
    public class PayWayTests : IDisposable
    {
        /// <summary>
        /// Three scanned codes reused below. Alipay passes the Alipay button once a six-digit code
        /// has been refused. WeChat is paid as way 502 when it is scanned on the sale screen. Card
        /// is paid through the bank card key.
        /// </summary>
        const string Alipay = "281234567890123456", WeChat = "134567890123456789", Card = "6222021234567890128";
        readonly FrmSaleBrileNor sale;
        readonly TestServer srv;

        public PayWayTests()
        {
            TestDb.Fresh();
            // Cart amounts below are worked from these prices: 6901 sells at 3.5 and 6902 at 10.
            TestDb.Item(1, "6901", 3.5m);
            TestDb.Item(2, "6902", 10m);
            // 替身的商品（提货单 DD0001 的行），如同数据下载后
            TestDb.Item(101, "6902000000011", 3m);
            TestDb.Item(102, "6902000000028", 5.5m);
            srv = TestServer.Start();
            sale = new FrmSaleBrileNor();
        }

        public void Dispose()
        {
            // Timers are disposed first so a guard cannot tick and close forms that are being
            // disposed.
            timers.ForEach(t => t.Dispose());
            timers.Clear();
            // OpenForms is copied to a list first, since disposing a form removes it from the
            // collection being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            srv.Dispose();
        }

        /// <summary>
        /// 打开结算（默认按结算键），script 操作结算窗体；超时则关掉所有对话框
        /// </summary>
        FrmPayBrileNor Checkout(Action<FrmPayBrileNor> script, Action open = null)
        {
            FrmPayBrileNor pay = null;
            // After eight seconds the guard closes every form except the sale screen. A dialog the
            // script never answers then ends the test instead of blocking the modal loop, and pay
            // is returned with whatever result it got.
            var guard = new Timer { Interval = 8000 };
            timers.Add(guard);
            guard.Tick += (s, e) => { guard.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x != sale).ToList()) f.Close(); };
            guard.Start();
            // The script is hooked up before checkout opens, because the payment form is modal and
            // the open call returns only after it has closed.
            When<FrmPayBrileNor>(f => { pay = f; script(f); });
            (open ?? sale.Checkout)();
            // Disposing the guard here stops it from closing dialogs of a later checkout in the
            // same test.
            guard.Dispose();
            return pay;
        }

        void Cart(params string[] barcodes)
        {
            // Each barcode must be found; a failed AddItem stops the test before checkout.
            foreach (string b in barcodes) Assert.True(sale.AddItem(b));
        }

        /// <summary>
        /// 对话框中依次填文本框（null 不改）并按确定
        /// </summary>
        static void Ok(Form d, params string[] texts)
        {
            // Texts are matched to text boxes in the order of the dialog's Controls collection,
            // and the first Button is pressed as confirm. More texts than boxes throws. A null
            // leaves its box unchanged, as in the stored-value retry that changes only the
            // password.
            var boxes = d.Controls.OfType<TextBox>().ToList();
            for (int i = 0; i < texts.Length; i++)
                if (texts[i] != null) boxes[i].Text = texts[i];
            d.Controls.OfType<Button>().First().PerformClick();
        }

        static string PayCol(string col, string way)
        {
            // col is pasted into the SQL while way is bound as a parameter; the as cast turns a
            // non-string result such as DBNull into null.
            return One("SELECT " + col + " FROM pos_pay WHERE pay_way = ?", way) as string;
        }

        object Server(string sql)
        {
            // Runs the query on the test server's database through PayTests.Cloud.
            return PayTests.Cloud(srv, sql);
        }

        [Fact]
        public void AnOrderWhoseLinesAreAllDeletedLeavesNothingForTheNextSale()
        {
            // Deleting every line of picked-up order DD0001 must leave nothing behind. The next
            // 6901 sale pays cash only (way 100), keeps an empty org_sheet, and the order's coupon
            // stays unused on the server.
            Assert.True(sale.PickUpOrder("DD0001"));
            while (FrmSaleBrileNor.listUserItem.Count > 0) sale.DeleteLine();
            Cart("6901");
            FrmPayBrileNor pay = Checkout(f => Press(f, Keys.Enter));
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal("100", One("SELECT group_concat(pay_way) FROM pos_pay"));
            Assert.Equal("", One("SELECT org_sheet FROM pos_master").ToString());
            Assert.Equal("0", Server("SELECT use_flag FROM sb_coupon WHERE coupon_no = 'SB20260001'"));
        }

        [Fact]
        public void AlipayButtonPaysAWellFormedCodeOnly()
        {
            Cart("6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                When<FrmPayScan>(p =>
                {
                    // The six-digit code is refused as invalid, and the same scan dialog stays
                    // open for the well-formed code.
                    Ok(p, "123456");
                    Assert.Equal("付款失败:付款码无效", MessageBoxEx.LastText);
                    Ok(p, Alipay);
                });
                // OnClick is non-public, so it is invoked through reflection to raise the Alipay
                // button's click on the payment form.
                Get<Control>(f, "btnZhifb").GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(Get<Control>(f, "btnZhifb"), new object[] { EventArgs.Empty });
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            // The gateway must hold exactly this trade: this code, a total of 10 and this sheet.
            // Its trade_no is what the way 400 payment row keeps.
            Assert.Equal(Server("SELECT trade_no FROM gw_trade WHERE auth_code = '" + Alipay + "' AND total_amt = 10 AND sheet_no = '" + pay.SheetNo + "'"), PayCol("trade_no", "400"));
        }

        [Fact]
        public void WeChatTakesTheWayOfTheCodeWithTxPay()
        {
            Cart("6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                // With tx_pay unset the W key refuses the Alipay code; the handler closes the scan
                // dialog so the script can continue.
                When<FrmPayScan>(p => { Ok(p, Alipay); p.Close(); });
                Press(f, Keys.W);
                Assert.Equal("付款失败:付款码无效", MessageBoxEx.LastText);
                // With tx_pay set to 1, the same code under W is accepted and booked as way 400,
                // the way the code belongs to, with a trade_no starting with 400.
                TestDb.Para("tx_pay", "1");
                When<FrmPayScan>(p => Ok(p, Alipay));
                Press(f, Keys.W);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.StartsWith("400", PayCol("trade_no", "400"));
        }

        [Fact]
        public void WalletCodeScannedOnTheSaleScreenPaysOnOpening()
        {
            Cart("6902");
            // A wallet code left in the barcode box is paid as soon as the Y key opens checkout,
            // with an empty script. The cart is emptied, and the way 502 row keeps the gateway's
            // trade number.
            Get<TextBox>(sale, "txtBarcode").Text = WeChat;
            Checkout(f => { }, () => sale.OrderKey(Keys.Y));
            Assert.Empty(FrmSaleBrileNor.listUserItem);
            Assert.Equal(Server("SELECT trade_no FROM gw_trade WHERE pay_way = '502'"), PayCol("trade_no", "502"));
        }

        [Fact]
        public void BankCardKeepsTheGatewayReferenceAsItsCard()
        {
            Cart("6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                When<FrmPayScan>(p => Ok(p, Card));
                Press(f, Keys.B);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            // For way 300 the gateway's trade_no is stored in card_no.
            Assert.Equal(Server("SELECT trade_no FROM gw_trade WHERE auth_code = '" + Card + "'"), PayCol("card_no", "300"));
        }

        [Fact]
        public void StoredValueOnOpeningChecksThePasswordAndTheUploadTakesTheBalance()
        {
            // Member V0003 has 100 stored, a least amount of 20 and password 111. Paying the 10
            // bill leaves 90 on the server after upload.
            srv.Sql("INSERT INTO vip_info (softid, vip_no, card_no, vip_name, vip_pass, is_spare, spare_amt, least_amt) VALUES (1, 'V0003', '8800003', '王五', '111', '1', 100, 20)");
            Assert.True(sale.FindVip("8800003"));
            Cart("6902");
            FrmPayBrileNor pay = Checkout(f => When<FrmPayScan>(p =>
            {
                // Password 000 is refused. The retry passes null for the card box so only the
                // password changes.
                Ok(p, "8800003", "000");
                Assert.Equal("付款失败:会员密码错误", MessageBoxEx.LastText);
                Ok(p, null, "111");
            }));
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal("8800003", PayCol("card_no", "200"));
            BizSale.Upload();
            Assert.Equal(90m, Convert.ToDecimal(Server("SELECT spare_amt FROM vip_info WHERE vip_no = 'V0003'")));
            // The upload adds a spareflow row of 10 carrying the same vipin_id as the local way
            // 200 row.
            Assert.Equal(PayCol("vipin_id", "200"), Server("SELECT vipin_id FROM vip_spareflow WHERE flag = '1' AND pay_amt = 10").ToString());
        }

        [Fact]
        public void StoredValuePaysOnlyTheBalanceAboveLeast()
        {
            // Only the balance above least_amt can be spent. With 20 stored and a least of 20
            // nothing is usable, so the first try on the 20 bill is refused.
            srv.Sql("INSERT INTO vip_info (softid, vip_no, card_no, vip_pass, is_spare, spare_amt, least_amt) VALUES (1, 'V0003', '8800003', '', '1', 20, 20)");
            Assert.True(sale.FindVip("8800003"));
            Cart("6902", "6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                When<FrmPayScan>(p => { Ok(p); p.Close(); });
                Press(f, Keys.V);
                Assert.Equal("付款失败:储值余额不足", MessageBoxEx.LastText);
                // At 30 stored, 10 is usable; it is paid, 10.00 stays due, and Enter settles that
                // in cash.
                srv.Sql("UPDATE vip_info SET spare_amt = 30");
                When<FrmPayScan>(p => Ok(p));
                Press(f, Keys.V);
                Assert.Equal("10.00", Get<Label>(f, "lblDais").Text);
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            // 储值付款的流水号只在它自己的行上
            Assert.Equal("", PayCol("trade_no", "100"));
            Assert.NotEqual("", PayCol("trade_no", "200"));
        }

        [Fact]
        public void MemberCreditWithinTheLimitOncePerBill()
        {
            // A limit of 100 with an old debt of 90 leaves 10 of room. A credit of 20 is refused
            // and 10 is accepted, the other 10 of the 20 bill is paid by Enter, and after upload
            // the member's debts sum to 100.
            srv.Sql("INSERT INTO vip_info (softid, vip_no, card_no, can_credit, credit_amt) VALUES (1, 'V0004', '8800004', '1', 100)");
            srv.Sql("INSERT INTO vip_debt VALUES (1, 'V0004', 'OLD', 90)");
            Assert.True(sale.FindVip("8800004"));
            Cart("6902", "6902");
            FrmPayBrileNor pay = Checkout(f =>
            {
                // The flag is changed on the loaded sale.vipInfo, so Q reads it at the moment it
                // is pressed.
                sale.vipInfo.can_credit = "0";
                Press(f, Keys.Q);
                Assert.Equal("当前会员不允许欠款支付!", MessageBoxEx.LastText);
                sale.vipInfo.can_credit = "1";
                When<FrmVipDebt>(d =>
                {
                    Ok(d, "20");
                    Assert.Equal("超出可签帐额度", MessageBoxEx.LastText);
                    Ok(d, "10");
                });
                Press(f, Keys.Q);
                Assert.Equal("10.00", Get<Label>(f, "lblDais").Text);
                // A second member credit in the same bill is refused.
                Press(f, Keys.Q);
                Assert.Equal("一个订单不允许多次会员欠款", MessageBoxEx.LastText);
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            BizSale.Upload();
            Assert.Equal(100m, Convert.ToDecimal(Server("SELECT SUM(debt_amt) FROM vip_debt WHERE vip_no = 'V0004'")));
        }

        [Fact]
        public void RebateThenExchangeBalanceThenStoredValueOnOpeningAndTheUploadChangesTheMember()
        {
            Assert.True(sale.FindVip("8800001"));
            // Five 6902 and one 6901 make 53.5. With all three dialogs confirmed, 10 is paid from
            // rebate (203), 20 from exchange balance (202) and the remaining 23.5 from stored
            // value (200), in that sheet_sort order.
            Cart("6902", "6902", "6902", "6902", "6902", "6901");
            // These handlers are registered before checkout because the dialogs open by themselves
            // once the payment form opens; the script itself does nothing.
            When<FrmRetuPay>(d => Ok(d));
            When<FrmChangePay>(d => Ok(d));
            When<FrmPayScan>(p => Ok(p));
            Checkout(f => { });
            Assert.Empty(FrmSaleBrileNor.listUserItem);
            Assert.Equal(new[] { "203:10", "202:20", "200:23.5" }, DbHelper.Query("SELECT pay_way, pay_amt FROM pos_pay ORDER BY sheet_sort").Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ":" + Convert.ToDecimal(r[1]).ToString("0.##")));
            BizSale.Upload();
            // After upload the member's rebate and exchange balances are both 0; each column is
            // read on its own and joined for one comparison.
            Assert.Equal("0 0 476.5 1223.49", string.Join(" ", new[] { "retu_amt", "chg_amt", "spare_amt", "vip_integral" }.Select(c => Convert.ToDecimal(Server("SELECT " + c + " FROM vip_info WHERE vip_no = 'V0001'")).ToString("0.##"))));
        }

        [Fact]
        public void PickupOrderBooksItsCouponWhichIsUsedOnce()
        {
            Assert.True(sale.PickUpOrder("DD0001"));
            FrmPayBrileNor pay = Checkout(f =>
            {
                // The order's coupon already covers part of the bill, leaving 6.50 for Enter to
                // pay in cash.
                Assert.Equal("6.50", Get<Label>(f, "lblDais").Text);
                Press(f, Keys.Enter);
            });
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            // The coupon is booked as a way 104 row whose trade_no is the coupon number, and the
            // cash row has an empty memo.
            Assert.Equal("SB20260001", PayCol("trade_no", "104"));
            Assert.Equal("", PayCol("pay_memo", "100"));
            // The sale keeps DD0001 as its org_sheet, and the server marks both the coupon and the
            // order with this sale's sheet number.
            Assert.Equal("DD0001", One("SELECT org_sheet FROM pos_master WHERE pos_memo IS NULL"));
            Assert.Equal(pay.SheetNo, Server("SELECT sheet_no FROM sb_coupon WHERE use_flag = '1'"));
            Assert.Equal(pay.SheetNo, Server("SELECT sale_sheet FROM pos_masterorder WHERE order_flag = '1'"));
            // An order that has been picked up cannot be picked up again.
            Assert.False(sale.PickUpOrder("DD0001"));
            Assert.Equal("提货单:订单已提货", MessageBoxEx.LastText);
            // DD0002 reuses the same coupon in its way 104 row. Saving fails because the coupon is
            // spent, Escape leaves checkout, and the order's flag stays 0.
            srv.Sql("INSERT INTO pos_masterorder (softid, sheet_no, vip_no) VALUES (1, 'DD0002', '')");
            srv.Sql("INSERT INTO pos_detailorder VALUES (1, 'DD0002', 1, 2, '6902', '商品2', 1, 10, 10)");
            srv.Sql("INSERT INTO pos_payorder VALUES (1, 'DD0002', '104', '01', 5, 'SB20260001', '')");
            Assert.True(sale.PickUpOrder("DD0002"));
            Checkout(f =>
            {
                Press(f, Keys.Enter);
                Assert.Equal("保存销售单失败：店宝贝卡券核销失败！", MessageBoxEx.LastText);
                Press(f, Keys.Escape);
            });
            Assert.Equal("0", Server("SELECT order_flag FROM pos_masterorder WHERE sheet_no = 'DD0002'"));
        }

        /// <summary>
        /// 现金结算一张 2 个 6902 的销售单，返回单号
        /// </summary>
        string CashSale()
        {
            // Two 6902 at 10 make a 20 cash sale.
            Cart("6902", "6902");
            return Checkout(f => Press(f, Keys.Enter)).SheetNo;
        }

        [Fact]
        public void RefundBySheetTakesTheOriginalLinesAndChecksTheMembersPoints()
        {
            // Member V0002 earns 50 points on the 20 sale. The refund by sheet brings both lines
            // back as -20 and takes 20 points: with 15 points checkout is refused, with 20 it
            // succeeds and leaves 0.
            Assert.True(sale.FindVip("8800002"));
            string org = CashSale();
            Assert.Equal(50m, Convert.ToDecimal(Server("SELECT vip_integral FROM vip_info WHERE vip_no = 'V0002'")));
            srv.Sql("UPDATE vip_info SET vip_integral = 15 WHERE vip_no = 'V0002'");
            Assert.True(sale.RefundBySheet(org));
            Assert.Equal(-20m, FrmSaleBrileNor.listUserItem.Sum(u => u.sale_amt));
            Checkout(f =>
            {
                Press(f, Keys.Enter);
                Assert.Contains("会员积分余额不足", MessageBoxEx.LastText);
                Press(f, Keys.Escape);
            });
            srv.Sql("UPDATE vip_info SET vip_integral = 20 WHERE vip_no = 'V0002'");
            // The second try loads the refund through the T key, with the sheet number typed in
            // the barcode box.
            Get<TextBox>(sale, "txtBarcode").Text = org;
            sale.OrderKey(Keys.T);
            FrmPayBrileNor pay = Checkout(f => Press(f, Keys.Enter));
            Assert.Equal(DialogResult.OK, pay.DialogResult);
            Assert.Equal("按单退货!", One("SELECT pos_memo FROM pos_master WHERE sheet_no = ? AND org_sheet = ?", pay.SheetNo, org));
            Assert.Equal(0m, Convert.ToDecimal(Server("SELECT vip_integral FROM vip_info WHERE vip_no = 'V0002'")));
        }

        [Fact]
        public void ExchangeCreditsTheOriginalAmountAndSavesTheReturnSheet()
        {
            string org = CashSale();
            // The 20 original is credited against the new 3.5 cart, so no rebate dialog opens and
            // 16.50 is shown as change. The return is saved as sheet "C" plus the new sheet
            // number: type 31, -20, pointing at the original, with -2 items.
            Assert.True(sale.Exchange(org));
            Assert.True(sale.FindVip("8800001"));
            Cart("6901");
            bool more = false;
            When<FrmRetuPay>(d => more = true);
            Checkout(f => { });
            Assert.False(more);
            Assert.EndsWith("找零:16.50", Get<Label>(sale, "lblLast").Text);
            string sheet = (string)One("SELECT sheet_no FROM pos_master WHERE sheet_type = '11'");
            Assert.Equal("31 -20 " + org, string.Join(" ", DbHelper.Query("SELECT sheet_type, pay_amt, org_sheet FROM pos_master WHERE sheet_no = ?", "C" + sheet).Rows[0].ItemArray.Select(Convert.ToString)));
            Assert.Equal(-2m, Dec("SELECT SUM(item_qty) FROM pos_detail WHERE sheet_no = ?", "C" + sheet));
        }

        [Fact]
        public void ARebateThatPaysTheBillEndsTheChain()
        {
            Assert.True(sale.FindVip("8800001"));
            // The 3.5 rebate covers the whole 3.5 bill, so neither the exchange nor the scan
            // dialog appears and no message is shown.
            Cart("6901");
            bool more = false;
            When<FrmRetuPay>(d => Ok(d));
            When<FrmChangePay>(d => { more = true; d.Close(); });
            When<FrmPayScan>(d => { more = true; d.Close(); });
            Checkout(f => { });
            Assert.False(more);
            Assert.Equal(3.5m, Dec("SELECT pay_amt FROM pos_pay WHERE pay_way = '203'"));
            Assert.Null(MessageBoxEx.LastText);
        }
    }
}
