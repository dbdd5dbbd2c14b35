/*
 * Checks how FrmCommonBrileNor.ChangQty, and the sale form's AddItem and SwitchReturn, hold a
 * line's quantity against the stock the running cloud stub reports. IsCheckStock mode 1 refuses
 * and mode 2 asks the cashier. Each test builds a local database with items 2 and 7, sets
 * stock_flag on every item, writes the mode to sys_para and then starts the stub so the check has
 * a server to ask. During a test, srv.Sql changes the stub's ic_stock to move the stock under an
 * open sale.
 */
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
    /// ChangQty 的库存检查，库存来自运行中的云端替身（种子：分店 0001 商品 2 库存 5）
    /// </summary>
    [Collection("pos")]
    public class StockTests
    {
        public StockTests()
        {
            TestDb.Fresh();
            // Local price 10 for item 2, so the sale amounts below are quantity × 10.
            TestDb.Item(2, "6902", 10m);
            TestDb.Item(7, "6907", 1m);
            DbHelper.Execute("UPDATE bi_item SET stock_flag = '1'");
        }

        [Fact]
        public void CheckStock1RefusesMoreThanTheServerStock()
        {
            TestDb.Para("IsCheckStock", "1");
            using (var srv = TestServer.Start())
            using (var frm = new FrmSaleBrileNor())
            {
                Assert.True(frm.AddItem("6902"));
                UserItem ui = frm.selItem;
                // The stub's stock for item 2 is 5, so a quantity of 5 passes and 6 is refused,
                // which leaves the quantity at 5.
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 5, SellWay.Sale));
                Assert.False(FrmCommonBrileNor.ChangQty(ui, 6, SellWay.Sale));
                Assert.Equal("库存不足", MessageBoxEx.LastText);
                Assert.Equal(5, ui.item_qty);

                // A second line of the same item counts against the same stock.
                Assert.False(frm.AddItem("6902"));
                // The refused add leaves a single line in the static cart.
                Assert.Single(FrmSaleBrileNor.listUserItem);

                // An auto-split item is checked against its main item's stock, named in the message.
                srv.Sql("UPDATE ic_stock SET stock_qty = 0 WHERE item_id = 2");
                // Item 7 is linked to item 2 locally, and item 2's stock on the stub is now 0.
                DbHelper.Execute("INSERT INTO bi_item_split (item_id, parent_item_id) VALUES (7, 2)");
                Assert.False(frm.AddItem("6907"));
                // The main item is named by its local name, the one TestDb.Item gave it.
                Assert.Equal("主商品[商品2] 库存不足", MessageBoxEx.LastText);
            }
        }

        [Fact]
        public void RefundSwitchCountsTheLineOnceAndARefusedSwitchKeepsModeAndLinesTogether()
        {
            TestDb.Para("IsCheckStock", "1");
            using (var srv = TestServer.Start())
            using (var frm = new FrmSaleBrileNor())
            {
                Assert.True(frm.AddItem("6902"));
                UserItem ui = frm.selItem;
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 2, SellWay.Sale));
                frm.SwitchReturn();
                // Two switches bring the line back to a sale at 2 × 10 = 20, neither doubled nor
                // negated.
                frm.SwitchReturn();
                Assert.Equal(SellWay.Sale, frm.sellWay);
                Assert.Equal(20m, ui.sale_amt);

                frm.SwitchReturn();
                // Stock drops to 1 while in return mode, so switching back to a sale of 2 is
                // refused.
                srv.Sql("UPDATE ic_stock SET stock_qty = 1 WHERE item_id = 2");
                frm.SwitchReturn();
                Assert.Equal("库存不足", MessageBoxEx.LastText);
                // The refusal leaves both the mode and the line as they were in return mode:
                // Return and −20.
                Assert.Equal(SellWay.Return, frm.sellWay);
                Assert.Equal(-20m, ui.sale_amt);
            }
        }

        [Fact]
        public void CheckStock2WarnsAndTheCashierDecides()
        {
            TestDb.Para("IsCheckStock", "2");
            using (TestServer.Start())
            using (var frm = new FrmSaleBrileNor())
            {
                Assert.True(frm.AddItem("6902"));
                UserItem ui = frm.selItem;
                // AutoAnswer stands in for the cashier's reply to the warning. No keeps the
                // starting quantity of 1, and Yes accepts 8 even though the stock is 5.
                MessageBoxEx.AutoAnswer = DialogResult.No;
                Assert.False(FrmCommonBrileNor.ChangQty(ui, 8, SellWay.Sale));
                Assert.Equal("库存不足，是否继续?", MessageBoxEx.LastText);
                Assert.Equal(1, ui.item_qty);
                MessageBoxEx.AutoAnswer = DialogResult.Yes;
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 8, SellWay.Sale));
                Assert.Equal(8, ui.item_qty);
            }
        }

        [Fact]
        public void ClothingTradeChecksTheColourAndSizeStock()
        {
            TestDb.Para("IsCheckStock", "1");
            SysPara.Trade = PosTrade.Fz;
            using (var srv = TestServer.Start())
            using (var frm = new FrmSaleBrileNor())
            {
                // Adds a stub stock row beside item 2's seeded one. With colour 3 and size 4 set,
                // a quantity of 2 is refused; with both cleared, the item's stock of 5 allows 5.
                srv.Sql("INSERT INTO ic_stock VALUES (1, '0001', 2, 3, 4, 1)");
                Assert.True(frm.AddItem("6902"));
                UserItem ui = frm.selItem;
                ui.colorId = 3;
                ui.cmId = 4;
                Assert.False(FrmCommonBrileNor.ChangQty(ui, 2, SellWay.Sale));
                ui.cmId = 0;
                ui.colorId = 0;
                Assert.True(FrmCommonBrileNor.ChangQty(ui, 5, SellWay.Sale));
            }
        }

        [Fact]
        public void AFailedStockCallRefuses()
        {
            TestDb.Para("IsCheckStock", "2");
            using (var frm = new FrmSaleBrileNor())
            {
                // The stub runs only while the item is added, so later stock calls get no answer.
                using (TestServer.Start())
                    Assert.True(frm.AddItem("6902"));
                // The stand-in has stopped: no answer.
                Assert.False(FrmCommonBrileNor.ChangQty(frm.selItem, 2, SellWay.Sale));
                // Even in mode 2 a failed call refuses with its own message instead of asking the
                // cashier.
                Assert.Equal("获取库存失败", MessageBoxEx.LastText);
            }
        }
    }
}
