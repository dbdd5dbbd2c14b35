/*
 * Drives the item list, the new/edit item dialog and the item picker through their real controls.
 * Each test seeds the local database with Add or raw SQL, sometimes starts a TestServer, shows a
 * form, and then fires clicks, key presses and double-clicks by calling the protected Control
 * handlers through reflection. Work that completes later is awaited with Pump, which runs the
 * message loop until a condition holds. Modal dialogs opened by a click are driven by WhenOpen,
 * which must be armed before the click because the click does not return until the dialog closes.
 * Results are read from grid cells, MessageBoxEx.LastText, form fields and database rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 商品列表、新建/修改商品、选商品
    /// </summary>
    [Collection("pos")]
    public class ItemTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. It resets the
        /// local database and fixes softid 1, branch 0001 and practice-pay off. The later queries
        /// and the practice-mode check depend on these values.
        /// </summary>
        public ItemTests()
        {
            TestDb.Fresh();
            SysPara.softid = 1;
            SysPara.BranchNo = "0001";
            SysPara.IsExercisePay = false;
        }

        /// <summary>
        /// Inserts one item row for softid 1 whose sub number is "S" plus the id, so Add(5, ...)
        /// gets "S5", which is what ListSearchesAndPages searches for.
        /// </summary>
        static void Add(int id, string barcode, string name, decimal inPrc, decimal salePrc)
        {
            DbHelper.Execute("INSERT INTO bi_item (item_id, softid, item_barcode, item_subno, item_name, in_prc, sale_prc) VALUES (?, 1, ?, ?, ?, ?, ?)",
                id, barcode, "S" + id, name, inPrc, salePrc);
        }

        /// <summary>
        /// Searches the whole control tree by name. Single throws if the name is missing or appears
        /// twice, so a renamed control fails the test at once.
        /// </summary>
        static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
        }

        static void Click(Control c)
        {
            // OnClick is protected, so it is reached through reflection. This raises the Click
            // event directly, without a mouse, focus or a visible window.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { System.EventArgs.Empty });
        }

        static void Key(Control c, Keys key)
        {
            // Raises KeyDown the same way through the protected OnKeyDown. Called on a form, it
            // reaches the form's own KeyDown handlers, such as F5 for saving.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// 处理消息直到 done 成立（最多 20 秒）
        /// </summary>
        static void Pump(System.Func<bool> done)
        {
            // Application.DoEvents lets queued messages, timer ticks and marshalled callbacks run
            // on this thread. The 20 ms sleep keeps the loop from spinning hot.
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checks once more after the loop, so reaching the 20 s limit fails the test instead
            // of letting it go on with stale state.
            Assert.True(done());
        }

        /// <summary>
        /// 模态窗体 T 打开后在其消息循环里执行 act 一次
        /// </summary>
        static void WhenOpen<T>(System.Action<T> act) where T : Form
        {
            // A WinForms Timer ticks through the message queue, so it still fires while a modal
            // dialog runs its own loop inside a blocking Click or ShowDialog call.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, so a form that is constructed but not yet shown is
                // skipped until a later tick.
                T frm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (frm == null) return;
                // The timer is disposed before act runs, so act runs only once, even if it opens
                // another modal dialog that keeps this tick from returning.
                timer.Dispose();
                act(frm);
            };
            timer.Start();
        }

        /// <summary>
        /// 填写新建/修改商品窗体并按 F5 保存
        /// </summary>
        static void Save(FrmNewItemInfoDT frm, string barcode, string name, string inPrc, string salePrc)
        {
            // The text boxes are written directly, and the form's own checks on F5 judge the
            // values, which the field-check cases rely on.
            Find<TextBox>(frm, "txtBarCode").Text = barcode;
            Find<TextBox>(frm, "txtItemName").Text = name;
            Find<TextBox>(frm, "txtInPrice").Text = inPrc;
            Find<TextBox>(frm, "txtSalePrice").Text = salePrc;
            Key(frm, Keys.F5);
        }

        /// <summary>
        /// Three items are seeded, and the picker is expected to list all three ticked, with branch
        /// stocks 100, 5 and 0 in row order while the server runs. Unticking select-all and
        /// pressing OK must show the no-selection message and leave the SelItem handler uncalled.
        /// Ticking only row 1 then hands on just item 2 with stock 5 and an in price of 2.125 given
        /// as 2.13, and the picker disposes itself.
        /// </summary>
        [Fact]
        public void PickerListsItemsWithBranchStockAndHandsOnTheTickedOnes()
        {
            Add(1, "6901", "可乐", 2, 3.5m);
            Add(2, "6902", "雪碧", 2.125m, 4);
            Add(3, "6903", "芬达", 2, 4);
            List<PDPIItemInfo> picked = null;
            using (var srv = TestServer.Start())
            using (var frm = new FrmSelItemInfoDT())
            {
                frm.SelItem += list => picked = list;
                frm.Show();
                var grid = Find<DataGridView>(frm, "dgvItemlist");
                Assert.Equal(3, grid.Rows.Count);
                Assert.True(grid.Rows.Cast<DataGridViewRow>().All(r => (bool)r.Cells["ColSeleded"].Value));
                Assert.Equal(new object[] { 100m, 5m, 0m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColStock"].Value));

                Find<CheckBox>(frm, "chkSelAll").Checked = false;
                Click(Find<Control>(frm, "btnOk"));
                Assert.Equal("没有选择任何商品！", MessageBoxEx.LastText);
                Assert.Null(picked);

                grid["ColSeleded", 1].Value = true;
                Click(Find<Control>(frm, "btnOk"));
                Assert.Equal(2, picked.Single().itemId);
                Assert.Equal(5, picked[0].stock);
                Assert.Equal("雪碧", picked[0].itemName);
                Assert.Equal(2.13m, picked[0].inPrice);
                Assert.True(frm.IsDisposed);
            }
        }
        /// <summary>
        /// Of 61 items, item 1 is moved to softid 2 and item 2 gets parent_no '9', and both are
        /// expected to drop out. That leaves 59 rows: page 1 shows 50 starting at 商品3, and page 2
        /// shows the other 9. Page 2's first col_no is 51, so row numbers carry on across pages.
        /// Its last row, item 61, shows the sale price formatted as "3.00".
        /// </summary>
        [Fact]
        public void ListSearchesAndPages()
        {
            for (int i = 1; i <= 60; i++)
                Add(i, "69" + i.ToString("00"), "商品" + i, 1, 2);
            Add(61, "7001", "雪碧", 2, 3);
            DbHelper.Execute("UPDATE bi_item SET softid = 2 WHERE item_id = 1");
            DbHelper.Execute("UPDATE bi_item SET parent_no = '9' WHERE item_id = 2");
            using (var frm = new FrmItemInfoDT())
            {
                frm.Show();
                var grid = Find<DataGridView>(frm, "dgvItemlist");
                var pager = Find<BtnPageNew>(frm, "btnPageQuery");
                Assert.Equal(50, grid.Rows.Count);
                Assert.Equal(2, pager.pageCount);
                Assert.Equal("商品3", grid["ColItem_Name", 0].Value);

                pager.GoPage(2);
                Assert.Equal(9, grid.Rows.Count);
                Assert.Equal(51, grid["col_no", 0].Value);
                Assert.Equal("雪碧", grid["ColItem_Name", 8].Value);
                Assert.Equal("3.00", grid["ColSalePrice", 8].Value);

                // A search resets paging: barcode 7001 finds only item 61, and the pager falls
                // back to page 1 of 1. Both Enter in the key box and a click on picSearch start
                // the search.
                var key = Find<TextBox>(frm, "txtSechKey");
                key.Text = "7001";
                Key(key, Keys.Enter);
                Assert.Equal(61, ((bi_item)grid.Rows.Cast<DataGridViewRow>().Single().Tag).item_id);
                Assert.Equal(1, pager.indexPage);
                Assert.Equal(1, pager.pageCount);
                // "S5" is expected to match sub numbers S5 and S50 to S59, 11 rows in that order.
                key.Text = "S5";
                Click(Find<Control>(frm, "picSearch"));
                Assert.Equal(new[] { "S5", "S50", "S51", "S52", "S53", "S54", "S55", "S56", "S57", "S58", "S59" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColSub_no"].Value));
            }
        }

        /// <summary>
        /// Each Show runs the form's load query, which fails against the dropped table. The guard
        /// ticks every 5 s, but only while messages are being pumped, for example inside a blocking
        /// wait. On each tick it reads the current form's private frmWait field, closes that wait
        /// form and counts it. Both forms are opened three times, so any wait form left open after
        /// a failed query makes stuck nonzero.
        /// </summary>
        [Fact]
        public void AFailedQueryStillClosesTheWaitForm()
        {
            // No item table: the list's and the picker's queries fail at once.
            DbHelper.Execute("DROP TABLE bi_item");
            int stuck = 0;
            Form cur = null;
            // A wait form still open after 5 s is counted and closed.
            var guard = new Timer { Interval = 5000 };
            guard.Tick += (s, e) => { stuck++; ((Form)cur.GetType().GetField("frmWait", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cur)).Close(); };
            guard.Start();
            for (int n = 0; n < 3; n++)
                foreach (Form frm in new Form[] { new FrmItemInfoDT(), new FrmSelItemInfoDT() })
                    using (cur = frm) frm.Show();
            guard.Dispose();
            Assert.Equal(0, stuck);
        }

        /// <summary>
        /// AutoAnswer No declines each "continue?" question, so every case stops at its own check
        /// and the last message is compared. The cases run in order on one form: empty barcode;
        /// 6901234567891, which lacks a valid EAN-13 check digit (6901234567892 has one, and
        /// 96385074 a valid EAN-8 one); empty name; in price 0; sale price "."; in price 100001;
        /// sale price 100000.5. Practice mode then refuses the save outright, and no case wrote an
        /// item row.
        /// </summary>
        [Fact]
        public void NewItemChecksItsFieldsBeforeSending()
        {
            SysPara.Key = "";
            using (var frm = new FrmNewItemInfoDT())
            {
                frm.Show();
                MessageBoxEx.AutoAnswer = DialogResult.No;
                var cases = new[]
                {
                    new[] { "", "可乐", "1", "2", "条码没有输入" },
                    new[] { "6901234567891", "可乐", "1", "2", "条码[6901234567891]不是标准条码，是否继续？" },
                    new[] { "6901234567892", "", "1", "2", "商品名称没有输入" },
                    new[] { "6901234567892", "可乐", "0", "2", "进价必需大于0" },
                    new[] { "96385074", "可乐", "1", ".", "零售价必需大于0" },
                    new[] { "96385074", "可乐", "100001", "2", "进价过大是否继续?" },
                    new[] { "96385074", "可乐", "1", "100000.5", "销价过大是否继续?" },
                };
                foreach (var c in cases)
                {
                    Save(frm, c[0], c[1], c[2], c[3]);
                    Assert.Equal(c[4], MessageBoxEx.LastText);
                }
                SysPara.IsExercisePay = true;
                Save(frm, "96385074", "可乐", "1", "2");
                Assert.Equal("练习模式，不允许操作！", MessageBoxEx.LastText);
                Assert.Equal(0L, DbHelper.Scalar("SELECT COUNT(*) FROM bi_item"));
            }
        }

        /// <summary>
        /// Enter in each text box is expected to move focus to the next one in the order name,
        /// unit, size, in price, sale price.
        /// </summary>
        [Fact]
        public void EnterMovesToTheNextField()
        {
            using (var frm = new FrmNewItemInfoDT())
            {
                frm.Show();
                foreach (var pair in new[] { "txtItemName:txtUnit", "txtUnit:txtSize", "txtSize:txtInPrice", "txtInPrice:txtSalePrice" })
                {
                    string[] p = pair.Split(':');
                    Key(Find<TextBox>(frm, p[0]), Keys.Enter);
                    Assert.Same(Find<TextBox>(frm, p[1]), frm.ActiveControl);
                }
            }
        }

        /// <summary>
        /// Opening the dialog with a barcode is expected to fill in name, unit and size from the
        /// public barcode lookup, and Pump waits for the name before these are checked. After F5
        /// closes the dialog with OK, the local item has an id above 1000, the entered sale price
        /// and parent_no "0". A pos_log line names the barcode and the item.
        /// </summary>
        [Fact]
        public void NewItemLooksUpThePublicBarcodeAndIsSavedOnTheServerAndLocally()
        {
            using (var srv = TestServer.Start())
            using (var frm = new FrmNewItemInfoDT("6920202888883"))
            {
                frm.Show();
                Pump(() => Find<TextBox>(frm, "txtItemName").Text != "");
                Assert.Equal("矿泉水", Find<TextBox>(frm, "txtItemName").Text);
                Assert.Equal("瓶", Find<TextBox>(frm, "txtUnit").Text);
                Assert.Equal("550ml", Find<TextBox>(frm, "txtSize").Text);

                Find<TextBox>(frm, "txtInPrice").Text = "1.2";
                Find<TextBox>(frm, "txtSalePrice").Text = "2";
                Key(frm, Keys.F5);
                Pump(() => frm.DialogResult == DialogResult.OK);
                bi_item item = new BizItemInfo().GetItemInfoByBarcode("6920202888883");
                Assert.True(item.item_id > 1000);
                Assert.Equal("矿泉水", item.item_name);
                Assert.Equal(2m, item.sale_prc);
                Assert.Equal("0", item.parent_no);
                Assert.Equal("前台新增商品，条码:6920202888883，品名:矿泉水", DbHelper.Scalar("SELECT oper_txt FROM pos_log"));
            }
        }

        /// <summary>
        /// The server already holds barcode 96385074, so saving is expected to show its duplicate
        /// refusal and write no local pos_log row. LastText is cleared so that the next Pump waits
        /// for a fresh message. Pointing ServerUrl at port 1 on loopback makes the request fail to
        /// connect; this must show the network message and leave the dialog without OK.
        /// </summary>
        [Fact]
        public void ServerRefusalsAreShown()
        {
            using (var srv = TestServer.Start())
            {
                SysPara.Net = false;
                srv.Sql("INSERT INTO bi_item (item_id, softid, item_barcode, item_name) VALUES (5, 1, '96385074', '旧的')");
                using (var frm = new FrmNewItemInfoDT("96385074"))
                {
                    frm.Show();
                    Save(frm, "96385074", "新的", "1", "2");
                    Pump(() => MessageBoxEx.LastText != null);
                    Assert.Equal("新建失败!条码[96385074]已存在", MessageBoxEx.LastText);
                    Assert.Equal(0L, DbHelper.Scalar("SELECT COUNT(*) FROM pos_log"));

                    MessageBoxEx.LastText = null;
                    SysPara.ServerUrl = "http://127.0.0.1:1/";
                    Key(frm, Keys.F5);
                    Pump(() => MessageBoxEx.LastText != null);
                    Assert.Equal("新建失败，可能网络无法连通", MessageBoxEx.LastText);
                    Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                }
            }
        }

        /// <summary>
        /// The server has items 5 and 6, and the local database has only item 5. Changing item 5's
        /// barcode to 6906 collides on the server: the refusal is shown, and the item object passed
        /// in must still hold 6905. A second save keeping 6905 succeeds. Afterwards the local row
        /// has the new name and price 3.5, and so does exactly one server row, counted by the
        /// affected rows of an UPDATE that changes nothing.
        /// </summary>
        [Fact]
        public void EditChangesTheItemOnTheServerAndLocally()
        {
            using (var srv = TestServer.Start())
            {
                SysPara.Net = false;
                srv.Sql("INSERT INTO bi_item (item_id, softid, item_barcode, item_name, sale_prc) VALUES (5, 1, '6905', '可乐', 3), (6, 1, '6906', '雪碧', 3)");
                Add(5, "6905", "可乐", 1, 3);
                bi_item item = new BizItemInfo().GetItemInfo("5");
                using (var frm = new FrmNewItemInfoDT(item.item_barcode, item))
                {
                    frm.Show();
                    Assert.Equal("可乐", Find<TextBox>(frm, "txtItemName").Text);
                    Save(frm, "6906", "可乐", "1", "3.5");
                    Pump(() => MessageBoxEx.LastText.StartsWith("修改"));
                    Assert.Equal("修改失败!条码[6906]已存在", MessageBoxEx.LastText);
                    Assert.Equal("6905", item.item_barcode);

                    Save(frm, "6905", "可口可乐", "1", "3.5");
                    Pump(() => frm.DialogResult == DialogResult.OK);
                }
                Assert.Equal("可口可乐", new BizItemInfo().GetItemInfo("5").item_name);
                Assert.Equal(3.5m, new BizItemInfo().GetItemInfo("5").sale_prc);
                Assert.Equal(1, srv.Sql("UPDATE bi_item SET item_flag = item_flag WHERE item_name = '可口可乐' AND sale_prc = 3.5"));
            }
        }

        /// <summary>
        /// WhenOpen is armed before each click because the dialog opens modally and the click
        /// returns only after it closes. The list is then expected to reload, first showing the new
        /// item and later the edited name with sale price "2.50".
        /// </summary>
        [Fact]
        public void ListOpensNewAndEditAndReloadsAfterOk()
        {
            using (var srv = TestServer.Start())
            using (var frm = new FrmItemInfoDT())
            {
                SysPara.Net = false;
                frm.Show();
                var grid = Find<DataGridView>(frm, "dgvItemlist");
                Assert.Equal(0, grid.Rows.Count);
                WhenOpen<FrmNewItemInfoDT>(f => Save(f, "96385074", "可乐", "1", "2"));
                Click(Find<Control>(frm, "btnNew"));
                Assert.Equal("可乐", grid["ColItem_Name", 0].Value);

                WhenOpen<FrmNewItemInfoDT>(f => Save(f, "96385074", "可口可乐", "1", "2.5"));
                grid.CurrentCell = grid[3, 0];
                // OnDoubleClick is protected too, so it is invoked by reflection, with cell
                // (column 3, row 0) made current to choose the row to edit.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { System.EventArgs.Empty });
                Assert.Equal("可口可乐", grid["ColItem_Name", 0].Value);
                Assert.Equal("2.50", grid["ColSalePrice", 0].Value);
            }
        }

        /// <summary>
        /// F4 on the sale screen opens the item list, which the armed handler records and closes.
        /// NewItem with an unknown barcode opens the new-item dialog. Once that is saved, the call
        /// returns true and the cart holds one line for the item at sale amount 2.
        /// </summary>
        [Fact]
        public void SaleScreenOpensTheListAndMakesANewItemForAnUnknownBarcode()
        {
            using (var srv = TestServer.Start())
            using (var frm = new FrmSaleBrileNor())
            {
                SysPara.Net = false;
                frm.Show();
                bool listed = false;
                WhenOpen<FrmItemInfoDT>(f => { listed = true; f.Close(); });
                Key(frm, Keys.F4);
                Assert.True(listed);

                WhenOpen<FrmNewItemInfoDT>(f => Save(f, "6920202888883", "矿泉水", "1", "2"));
                Assert.True(frm.NewItem("6920202888883"));
                Assert.Equal("矿泉水", FrmSaleBrileNor.listUserItem.Single().itemInfo.item_name);
                Assert.Equal(2m, FrmSaleBrileNor.listUserItem.Single().sale_amt);
            }
        }
    }
}
