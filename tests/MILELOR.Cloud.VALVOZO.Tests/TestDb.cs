/*
 * Resets the static state that the tests share and gives each test its own empty local database.
 * It also offers small helpers that insert items and parameters into that database. Fresh runs
 * first in each test's constructor, because Item and Para write into the database it creates.
 */
using System;
using System.IO;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 每个测试一个新建的本地数据库；消息框自动答复
    /// </summary>
    public static class TestDb
    {
        public static void Fresh()
        {
            // Message boxes are answered OK and LastText is cleared, so an assertion only sees
            // messages shown after this point.
            MessageBoxEx.AutoAnswer = System.Windows.Forms.DialogResult.OK;
            MessageBoxEx.LastText = null;
            SysPara.Net = false;
            SysPara.Trade = PosTrade.业务推广版;
            SysPara.operId = "1001";
            SysPara.Instance = new SetupSet();
            // A new file name per call in the temp folder, so no test sees another test's rows.
            DbHelper.Init(Path.Combine(Path.GetTempPath(), "pos_test_" + Guid.NewGuid().ToString("N") + ".db"));
            // The sale cart is static and outlives the forms, so it is emptied here.
            FrmSaleBrileNor.listUserItem.Clear();
        }

        public static void Item(int id, string barcode, decimal price, string extra = "")
        {
            DbHelper.Execute("INSERT INTO bi_item (item_id, item_barcode, item_name, sale_prc) VALUES (?, ?, ?, ?)", id, barcode, "商品" + id, price);
        }

        public static void Para(string key, string value)
        {
            // INSERT OR REPLACE keeps one row per key, so a later call overwrites an earlier
            // value.
            DbHelper.Execute("INSERT OR REPLACE INTO sys_para (param_key, param_value) VALUES (?, ?)", key, value);
        }
    }

    /// <summary>
    /// 操作同一个静态购物车与数据库的测试不并行
    /// </summary>
    [Xunit.CollectionDefinition("pos", DisableParallelization = true)]
    public class PosCollection { }
}
