/*
 * Drives the stock-count form and the purchase-receipt form through reflection: items go to the
 * private AddSelItem, cells are edited, rows deleted and the private save handler is invoked.
 * After each save the test checks the stock that the running cloud stub reports. Each test starts
 * from a fresh local database. Saving needs TestServer.Start first so that the upload reaches the
 * stub, and one test saves after the stub has stopped. The helpers look up non-public instance
 * members by name, so a renamed field or handler makes them fail with a null reference.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using MILELOR.Utility;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 盘点单与采购入库单：选商品（由代码交给 AddSelItem）、编辑、删行、保存即上传云端替身并审核
    /// （替身种子：分店 0001 商品 1/2/3 库存 100/5/0）
    /// </summary>
    [Collection("pos")]
    public class SheetTests
    {
        public SheetTests()
        {
            TestDb.Fresh();
            SysPara.Jh = "01";
        }

        /// <summary>
        /// The items picked in every test. Their stock values match the stub's seed, and the
        /// purchase totals below follow from these inPrice values (item 3: 2.5 × 4 = 10).
        /// </summary>
        static readonly List<PDPIItemInfo> items = new List<PDPIItemInfo>
        {
            new PDPIItemInfo { itemId = 1, subNo = "A01", itemName = "可乐", barcode = "6901", unit = "瓶", stock = 100, inPrice = 2.5m },
            new PDPIItemInfo { itemId = 2, subNo = "A02", itemName = "雪碧", barcode = "6902", unit = "瓶", stock = 5, inPrice = 2m },
            new PDPIItemInfo { itemId = 3, subNo = "A03", itemName = "薯片", barcode = "6903", unit = "袋", stock = 0, inPrice = 4m },
        };

        static object Get(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static T Open<T>() where T : Form, new()
        {
            var frm = new T();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// 改一格，如同用户编辑后离开该格
        /// </summary>
        static void Edit(Form frm, int row, string col, object value)
        {
            var dgv = (DataGridView)Get(frm, "dgvItemlist");
            dgv[col, row].Value = value;
            // Setting Value from code raises no CellEndEdit, so for the purchase form the handler
            // is called by hand; the subtotal and total checks below depend on this path.
            if (frm is FrmPIUpdata)
                Call(frm, "dgvItemlist_CellEndEdit", dgv, new DataGridViewCellEventArgs(dgv.Columns[col].Index, row));
        }

        /// <summary>
        /// 在格中录入文字，如同用户编辑后离开该格
        /// </summary>
        static void Type(Form frm, int row, string col, string text)
        {
            var dgv = (DataGridView)Get(frm, "dgvItemlist");
            // Goes through the grid's own edit cycle, so the typed text is parsed and the end-edit
            // events fire as they would when a cashier types.
            dgv.CurrentCell = dgv[col, row];
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = text;
            dgv.EndEdit();
        }

        static void Delete(Form frm, int row)
        {
            var dgv = (DataGridView)Get(frm, "dgvItemlist");
            // The delete button acts on the current row; sheet_sort is used only because both
            // grids have that column.
            dgv.CurrentCell = dgv["sheet_sort", row];
            Call(frm, "btnDelete_Click", null, EventArgs.Empty);
        }

        static decimal ServerStock(int itemId)
        {
            // Asks the stub for the branch's stock of the item, through the app's own stock call.
            return new BizStock().GetSerStockNum(itemId.ToString()).oResult.ToDecimal();
        }

        [Fact]
        public void StockCountSetsTheServerStockToTheCountedQuantity()
        {
            using (TestServer.Start())
            using (FrmPDUpdata frm = Open<FrmPDUpdata>())
            {
                Call(frm, "AddSelItem", items);
                // Item 1 is already listed, so adding it again adds no row and the count stays 3.
                Call(frm, "AddSelItem", items.GetRange(0, 1));
                var dgv = (DataGridView)Get(frm, "dgvItemlist");
                Assert.Equal(3, dgv.RowCount);
                Edit(frm, 0, "colQty", "80");
                Type(frm, 1, "colQty", "7.5");
                // Drops item 3, so the sheet counts only items 1 and 2.
                Delete(frm, 2);
                Assert.Equal(2, dgv.RowCount);

                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal("盘点数据上传成功！", MessageBoxEx.LastText);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // A count replaces the stock instead of adding to it: 100 becomes 80 and 5 becomes
                // 7.5. Item 3 was not on the sheet and keeps its seed value of 0.
                Assert.Equal(80, ServerStock(1));
                Assert.Equal(7.5m, ServerStock(2));
                Assert.Equal(0, ServerStock(3));
            }
        }

        [Fact]
        public void PurchaseReceiptTotalsChangedPricesAndRaisesTheStock()
        {
            using (TestServer.Start())
            using (FrmPIUpdata frm = Open<FrmPIUpdata>())
            {
                var dgv = (DataGridView)Get(frm, "dgvItemlist");
                Call(frm, "AddSelItem", items);
                // A line added after a delete takes the next number: 1, 2, 3.
                Delete(frm, 1);
                // Items 1 and 3 are still listed, so only item 2 is added back, as the third row.
                Call(frm, "AddSelItem", items);
                Assert.Equal(new object[] { 1, 2, 3 }, new[] { dgv["sheet_sort", 0].Value, dgv["sheet_sort", 1].Value, dgv["sheet_sort", 2].Value });
                Assert.Equal(2, dgv["item_id", 2].Value);

                Edit(frm, 0, "ColSalePrice", "2.2");
                Edit(frm, 0, "colQty", "3");
                Type(frm, 1, "colQty", "2.5");
                // The subtotal is price times quantity, kept as text with two decimals: 2.2 × 3 =
                // 6.60.
                Assert.Equal("6.60", dgv["col_totalAmt", 0].Value);
                // 6.60 for item 1, plus 2.5 × 4 = 10 for item 3, plus 2 for item 2's line at price
                // 2 and quantity 1, gives 18.6.
                Assert.Equal(18.6m, (decimal)Get(frm, "totalAmt"));
                // A quantity set to 0 leaves no stale subtotal.
                Edit(frm, 2, "colQty", "0");
                // Only item 2's 2 leaves the total: 18.6 − 2 = 16.6.
                Assert.Equal(16.6m, (decimal)Get(frm, "totalAmt"));

                Call(frm, "btnSave_Click", null, EventArgs.Empty);
                Assert.Equal("采购入库数据上传成功！", MessageBoxEx.LastText);
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // A receipt adds to stock: item 1 goes from 100 to 103 and item 3 from 0 to 2.5,
                // while item 2's zero-quantity line leaves it at 5.
                Assert.Equal(103, ServerStock(1));
                Assert.Equal(2.5m, ServerStock(3));
                Assert.Equal(5, ServerStock(2));
            }
        }

        [Fact]
        public void EmptySheetsFailedUploadsAndRepeatedNumbersAreShown()
        {
            using (var srv = TestServer.Start())
            {
                using (FrmPDUpdata pd = Open<FrmPDUpdata>())
                {
                    // An empty sheet is refused with the form's own message, before anything is
                    // uploaded.
                    Call(pd, "btnSave_Click", null, EventArgs.Empty);
                    Assert.Equal("盘点的商品为空!", MessageBoxEx.LastText);
                }
                using (FrmPIUpdata pi = Open<FrmPIUpdata>())
                {
                    Call(pi, "btnSave_Click", null, EventArgs.Empty);
                    Assert.Equal("入库的商品为空!", MessageBoxEx.LastText);
                }

                // A till whose sheet counter starts over gives a number the server already has.
                DbHelper.Execute("DELETE FROM sys_sheet_no");
                using (FrmPIUpdata first = Open<FrmPIUpdata>())
                using (FrmPIUpdata again = Open<FrmPIUpdata>())
                {
                    // Opening a form draws a sheet number, so two forms open at the same time get
                    // different numbers.
                    Assert.NotEqual(Get(first, "sheetNo"), Get(again, "sheetNo"));
                    Call(first, "AddSelItem", items);
                    // Uploads items 1 to 3 at their starting quantity, which raises item 1 from
                    // 100 to 101.
                    Call(first, "btnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, first.DialogResult);

                    // After a second reset the next form draws the same number that first has
                    // already uploaded.
                    DbHelper.Execute("DELETE FROM sys_sheet_no");
                    using (FrmPIUpdata repeated = Open<FrmPIUpdata>())
                    {
                        Assert.Equal(Get(first, "sheetNo"), Get(repeated, "sheetNo"));
                        Call(repeated, "AddSelItem", items);
                        Call(repeated, "btnSave_Click", null, EventArgs.Empty);
                        // The stub refuses the repeated number, the message names that number, and
                        // the form stays open.
                        Assert.Equal("采购入库数据上传失败！单号重复:" + Get(first, "sheetNo"), MessageBoxEx.LastText);
                        Assert.Equal(DialogResult.None, repeated.DialogResult);
                    }
                }
                // Item 1 rose only by first's line (100 + 1 = 101), so the refused sheet changed
                // nothing.
                Assert.Equal(101, ServerStock(1));
            }

            // The server is gone: the upload's failure is shown and the form stays open.
            using (FrmPDUpdata pd = Open<FrmPDUpdata>())
            {
                Call(pd, "AddSelItem", items);
                Call(pd, "btnSave_Click", null, EventArgs.Empty);
                // Only the prefix is fixed; the rest of the text comes from the failed call.
                Assert.StartsWith("盘点数据上传失败！", MessageBoxEx.LastText);
                Assert.Equal(DialogResult.None, pd.DialogResult);
            }
        }
    }
}
