/*
 * Drives the sale form FrmSaleBrileNor directly against a fresh test database seeded with two
 * items: barcode 6901 at 3.5 and 6902 at 10. The tests check line amounts, return signs, rounding,
 * rights and cart totals computed by FrmCommonBrileNor. Results are read from the static
 * FrmSaleBrileNor.listUserItem and from MessageBoxEx.LastText, so the constructor rebuilds the
 * database before every test.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// Shares the xUnit collection "pos" with the settings tests, so none of them run in parallel;
    /// they all touch the same static settings, cart list and last message.
    /// </summary>
    [Collection("pos")]
    public class SaleTests
    {
        public SaleTests()
        {
            TestDb.Fresh();
            TestDb.Item(1, "6901", 3.5m);
            TestDb.Item(2, "6902", 10m);
        }

        /// <summary>
        /// Adds the item by barcode, fails the test if the form refuses it, and returns the line
        /// the form selected as a result.
        /// </summary>
        UserItem Line(FrmSaleBrileNor frm, string barcode)
        {
            Assert.True(frm.AddItem(barcode));
            return frm.selItem;
        }

        [Fact]
        public void StartCreatesTheDatabaseWithItsSeedRows()
        {
            // A new file name on each run makes Program.Start create and seed the database instead
            // of opening an earlier one.
            string file = Path.Combine(Path.GetTempPath(), "pos_start_" + System.Guid.NewGuid().ToString("N") + ".db");
            SysPara.DbFile = file;
            Program.Start();
            Assert.True(File.Exists(file));
            Assert.Equal("1001", DbHelper.Scalar("SELECT oper_id FROM sys_oper"));
            using (var frm = new FrmSaleBrileNor())
                Assert.Empty(FrmSaleBrileNor.listUserItem);
        }

        [Fact]
        public void BarcodeAddsALineAndTheTotalFollows()
        {
            using (var frm = new FrmSaleBrileNor())
            {
                Line(frm, "6901");
                Line(frm, "6902");
                Assert.Equal(2, FrmSaleBrileNor.listUserItem.Count);
                // 3.5 + 10 = 13.5. After the unknown barcode is refused, DeleteLine removes the 10
                // line, leaving 3.5.
                Assert.Equal(13.5m, FrmSaleBrileNor.listUserItem.Sum(u => u.sale_amt));
                Assert.False(frm.AddItem("0000"));
                Assert.Contains("0000", MessageBoxEx.LastText);
                frm.DeleteLine();
                Assert.Equal(3.5m, FrmSaleBrileNor.listUserItem.Sum(u => u.sale_amt));
            }
        }

        [Fact]
        public void LoweringTheQuantityNeedsRightA0()
        {
            using (var frm = new FrmSaleBrileNor())
            {
                UserItem ui = Line(frm, "6902");
                // Raising 1 → 5 and lowering 5 → 2 both pass while the seeded rights include A0.
                // Once A0 is deleted, lowering 2 → 1 is refused and the line keeps 2 × 10 = 20.
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 5, SellWay.Sale));
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 2, SellWay.Sale));
                DbHelper.Execute("DELETE FROM sys_oper_right WHERE right_code = 'A0'");
                Assert.False(FrmCommonBrileNor.ChangQty(ui, 1, SellWay.Sale));
                Assert.Equal(2, ui.item_qty);
                Assert.Equal(20m, ui.sale_amt);
                Assert.Contains("A0", MessageBoxEx.LastText);

                // A return line holds its quantity negative; lowering it needs A0 as well.
                frm.SwitchReturn();
                Assert.False(FrmCommonBrileNor.ChangQty(ui, 1, SellWay.Return));
                Assert.Equal(-2, ui.item_qty);
            }
        }

        [Fact]
        public void ReturnLinesAreNegative()
        {
            using (var frm = new FrmSaleBrileNor())
            {
                frm.SwitchReturn();
                UserItem ui = Line(frm, "6902");
                Assert.Equal(-1, ui.item_qty);
                // In return mode quantity 3 is held as -3, so the amount is -3 × 10 = -30;
                // switching back to sale flips the same line to +30.
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 3, frm.sellWay));
                Assert.Equal(-30m, ui.sale_amt);
                frm.SwitchReturn();
                Assert.Equal(30m, ui.sale_amt);
            }
        }

        [Fact]
        public void AmountIsRoundedWhenIsMoneyRudPriceAmtIs2()
        {
            TestDb.Para("IsMoneyRudPriceAmt", "2");
            using (var frm = new FrmSaleBrileNor())
            {
                UserItem ui = Line(frm, "6901");
                // 3.3 × 3.5 = 11.55. With IsMoneyRudPriceAmt at 2 the amount becomes 11.5, and the
                // 0.05 cut off is kept in round_amt.
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 3.3m, SellWay.Sale));
                Assert.Equal(11.5m, ui.sale_amt);
                Assert.Equal(0.05m, ui.round_amt);
            }
        }

        [Fact]
        public void AmountChangeDerivesTheQuantity()
        {
            using (var frm = new FrmSaleBrileNor())
            {
                UserItem ui = Line(frm, "6902");
                // Amount 25 at price 10 gives quantity 2.5 and marks the line as priced by its
                // total. GetMoreQty then reports 0 for this single line.
                Assert.True(FrmCommonBrileNor.ChangAmt(ui, 25, SellWay.Sale));
                Assert.Equal(2.5m, ui.item_qty);
                Assert.True(ui.IsChangeTotalPrice);
                Assert.Equal(0, FrmCommonBrileNor.GetMoreQty(ui));
            }
        }

        [Fact]
        public void AmountBelowTheMinimumPriceOfTheNewQuantityIsRefused()
        {
            DbHelper.Execute("UPDATE bi_item SET lowsale_prc = 8 WHERE item_id = 2");
            using (var frm = new FrmSaleBrileNor())
            {
                UserItem ui = Line(frm, "6902");
                // 30 / 10 gives quantity 3. The later amount 5 is refused against lowsale_prc 8,
                // and the line keeps its amount of 30.
                Assert.True(FrmCommonBrileNor.ChangAmt(ui, 30, SellWay.Sale));
                Assert.Equal(3, ui.item_qty);
                Assert.False(FrmCommonBrileNor.ChangAmt(ui, 5, SellWay.Sale));
                Assert.Equal("不能低于最低售价", MessageBoxEx.LastText);
                Assert.Equal(30m, ui.sale_amt);
            }
        }

        [Fact]
        public void CartTotalsOverTheLines()
        {
            using (var frm = new FrmSaleBrileNor())
            {
                UserItem a = Line(frm, "6902");
                UserItem b = Line(frm, "6902");
                FrmCommonBrileNor.ChangQty(b, 2.5m, SellWay.Sale);
                UserItem c = Line(frm, "6902");
                c.unit_type = "B";
                c.itemInfo.unit_factor = 6;
                // There are three 6902 lines: a with 1, b with 2.5, and c with 1 in unit B
                // counting unit_factor 6, so the item total is 9.5. GetMSQty(a) gives 1, and
                // GetMoreQty(a) gives the two unit-A lines, 1 + 2.5 = 3.5.
                Assert.Equal(1 + 2.5m + 6, FrmCommonBrileNor.GetItemQty(a));
                Assert.Equal(1, FrmCommonBrileNor.GetMSQty(a));
                Assert.Equal(3.5m, FrmCommonBrileNor.GetMoreQty(a));

                // Clothing: unit B lines are matched on their own colour and size, as unit A lines.
                SysPara.Trade = PosTrade.Fz;
                a.colorId = c.colorId = 3;
                // b's colour differs from 3, so only a and c match: 1 + 6 = 7.
                Assert.Equal(1 + 6, FrmCommonBrileNor.GetItemQty(a));
            }
            // GetGiveQty is static and is checked after the form is disposed: 10 → 3, 11 → 3.5 and
            // 2.25 → 1.
            Assert.Equal(3, FrmCommonBrileNor.GetGiveQty(10));
            Assert.Equal(3.5m, FrmCommonBrileNor.GetGiveQty(11));
            Assert.Equal(1, FrmCommonBrileNor.GetGiveQty(2.25m));
        }
    }
}
