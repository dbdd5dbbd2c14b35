using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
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
        public ItemTests()
        {
            TestDb.Fresh();
            SysPara.softid = 1;
            SysPara.BranchNo = "0001";
            SysPara.IsExercisePay = false;
        }

        static void Add(int id, string barcode, string name, decimal inPrc, decimal salePrc)
        {
            DbHelper.Execute("INSERT INTO bi_item (item_id, softid, item_barcode, item_subno, item_name, in_prc, sale_prc) VALUES (?, 1, ?, ?, ?, ?, ?)",
                id, barcode, "S" + id, name, inPrc, salePrc);
        }

        static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true).Single();
        }

        static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { System.EventArgs.Empty });
        }

        [Fact]
        public void PickerListsItemsWithBranchStockAndHandsOnTheTickedOnes()
        {
            Add(1, "6901", "可乐", 2, 3.5m);
            Add(2, "6902", "雪碧", 2.125m, 4);
            Add(3, "6903", "芬达", 2, 4);
            DbHelper.Execute("INSERT INTO bi_branch_stock VALUES ('0001', 2, 7), ('0002', 1, 99)");
            List<PDPIItemInfo> picked = null;
            using (var frm = new FrmSelItemInfoDT())
            {
                frm.SelItem += list => picked = list;
                frm.Show();
                var grid = Find<DataGridView>(frm, "dgvItemlist");
                Assert.Equal(3, grid.Rows.Count);
                Assert.True(grid.Rows.Cast<DataGridViewRow>().All(r => (bool)r.Cells["ColSeleded"].Value));
                Assert.Equal(new object[] { 0m, 7m, 0m }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ColStock"].Value));

                Find<CheckBox>(frm, "chkSelAll").Checked = false;
                Click(Find<Control>(frm, "btnOk"));
                Assert.Equal("没有选择任何商品！", MessageBoxEx.LastText);
                Assert.Null(picked);

                grid["ColSeleded", 1].Value = true;
                Click(Find<Control>(frm, "btnOk"));
                Assert.Equal(2, picked.Single().itemId);
                Assert.Equal(7, picked[0].stock);
                Assert.Equal("雪碧", picked[0].itemName);
                Assert.Equal(2.13m, picked[0].inPrice);
                Assert.True(frm.IsDisposed);
            }
        }
    }
}
