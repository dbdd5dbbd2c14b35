using System;
using System.ComponentModel;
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
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.ControlEx.Setup;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using Mono.Data.Sqlite;
using Xunit;
using static MILELOR.Cloud.VALVOZO.Tests.SetupTests;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 设置窗体里连云端与条码秤的工作：微付账户与数据下载、代理商电话、参数上传、特殊授权文件、清除数据、条码秤下发
    /// </summary>
    [Collection("pos")]
    public class Setup2Tests : IDisposable
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        public Setup2Tests()
        {
            TestDb.Fresh();
            File.Delete(Path.Combine(Dir, "Config.xml"));
            SysPara.Instance = new SetupSet();
        }

        public void Dispose()
        {
            // Clears the show hook that one test installs and disposes any forms left open, so a
            // later test sees no stray handler or window.
            MessageBoxEx.OnShow = null;
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            File.Delete(Path.Combine(Dir, "Config.xml"));
        }

        /// <summary>
        /// Fills the wallet number and password on the general page and clicks submit. LastText is
        /// cleared first, so a null result means no message box was shown.
        /// </summary>
        static string Wallet(FrmSetupBrileNor frm, string no, string pwd)
        {
            var pay = F<PanelWPaySet>(frm, "pnlWPaySet");
            pay.txtWPayID.Text = no;
            pay.txtWPayPassword.Text = pwd;
            MessageBoxEx.LastText = null;
            Click(pay.btnSubmitWPay);
            return MessageBoxEx.LastText;
        }

        [Fact]
        public void WalletAccountIsBoundAndTheTillDataDownloadedSoItsItemsSell()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                // A successful bind stores the account on the cloud branch row and in the
                // settings. It also sets local parameter 1001, the operators and the pay ways from
                // the download and grants right AG. The sale that follows shows that a downloaded
                // item sells at its cloud price of 5.5.
                Assert.Equal("数据下载完成", Wallet(frm, "6600001", "123456"));
                Assert.Equal("6600001", PayTests.Cloud(srv, "SELECT bwpay_no FROM sys_system_branch WHERE softid = 1 AND branch_no = '0001'"));
                Assert.Equal("6600001", Set(frm).setupPayInfo.bwPayNo);
                Assert.Equal("云端示例门店", BizSystem.GetValue("1001", false));
                Assert.Equal("收银员", DbHelper.Scalar("SELECT oper_name FROM sys_oper WHERE oper_id = '1002'"));
                // 结算用到的付款方式下载后都还在用
                Assert.Equal(11L, DbHelper.Scalar("SELECT COUNT(*) FROM pos_payway WHERE is_use = '1'"));
                Assert.True(AuthOper.Authorized("AG"));
                frm.Close();
                using (var sale = new FrmSaleBrileNor())
                {
                    sale.Show();
                    Assert.True(sale.AddItem("6902000000028"));
                    Assert.Equal("面包", FrmSaleBrileNor.listUserItem[0].itemInfo.item_name);
                    Assert.Equal(5.5m, FrmSaleBrileNor.listUserItem[0].sale_prc);
                }
            }
        }

        [Fact]
        public void RefusedWalletAccountClearsBothFieldsSilentlyAndDownloadsNothing()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                // A wrong password and an unknown account both fail without a message and empty
                // the fields. The cloud branch table and local parameter 1001 stay untouched.
                Assert.Null(Wallet(frm, "6600001", "654321"));
                Assert.Equal("", F<PanelWPaySet>(frm, "pnlWPaySet").txtWPayID.Text);
                Assert.Equal("", Set(frm).setupPayInfo.bwPayNo + Set(frm).setupPayInfo.bwPayPwd);
                Assert.Null(Wallet(frm, "6699999", "123456"));
                Assert.Equal(0L, PayTests.Cloud(srv, "SELECT COUNT(*) FROM sys_system_branch"));
                Assert.Equal("欢迎光临", BizSystem.GetValue("1001", false));
            }
        }

        [Fact]
        public void DownloadStopsAtTheFirstTableTheServerRefusesAndSaysWhich()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                // With pos_payway dropped on the server, the download stops at that table and the
                // message names it. Parameter 1001 and the 11 local pay ways stay as they were.
                srv.Sql("DROP TABLE pos_payway");
                Assert.StartsWith("支付方式下载失败:", Wallet(frm, "6600001", "123456"));
                Assert.Equal(3L, DbHelper.Scalar("SELECT COUNT(*) FROM bi_item"));
                Assert.Equal("欢迎光临", BizSystem.GetValue("1001", false));
                Assert.Equal(11L, DbHelper.Scalar("SELECT COUNT(*) FROM pos_payway"));
            }
        }

        [Fact]
        public void AgentPhoneIsShownAndKeptInTheSettings()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                Assert.Equal("4008800123", F<PanelWPaySet>(frm, "pnlWPaySet").lblMoblie.Text);
                frm.Close();
                srv.Sql("UPDATE pos_agent SET agent_tel = '4000111222'");
                // Config.xml survives the close, so the reopened form keeps the first phone
                // although the server's value has changed. Only after the file and every agent row
                // are gone does the fallback 4000000000 appear.
                frm = Open();
                Assert.Equal("4008800123", Set(frm).setupPayInfo.linkTagMan);
                frm.Close();
                File.Delete(Path.Combine(Dir, "Config.xml"));
                srv.Sql("DELETE FROM pos_agent");
                Assert.Equal("4000000000", F<PanelWPaySet>(Open(), "pnlWPaySet").lblMoblie.Text);
            }
        }

        [Fact]
        public void SettingsAreUploadedCompressedAndTheServerKeepsThem()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                F<PanelWPaySet>(frm, "pnlWPaySet").TxtDis_X.Text = "777";
                Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnUpload);
                Assert.Equal("前台参数设置上传成功!", MessageBoxEx.LastText);
                // The stored setup_txt is base64 of gzip data; decompressed, it must contain the
                // 777 typed into TxtDis_X.
                string txt = (string)PayTests.Cloud(srv, "SELECT setup_txt FROM pos_setupbak WHERE softid = 1 AND jh_no = ?", SysPara.Jh);
                using (var gz = new System.IO.Compression.GZipStream(new MemoryStream(Convert.FromBase64String(txt)), System.IO.Compression.CompressionMode.Decompress))
                    Assert.Contains("777", new StreamReader(gz).ReadToEnd());
                // With pos_soft emptied on the server, the same upload is reported as failed.
                srv.Sql("DELETE FROM pos_soft");
                Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnUpload);
                Assert.Equal("前台参数设置上传失败!", MessageBoxEx.LastText);
            }
        }

        [Fact]
        public void SettingsTooLargeWhenCompressedAreRefusedAndNotSent()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                var rnd = new Random(1);
                // 12000 random printable characters (codes 33 to 126, fixed seed 1) hardly
                // compress, so the upload is refused before anything reaches pos_setupbak.
                Set(frm).setupPayInfo.bwPayNo = new string(Enumerable.Range(0, 12000).Select(i => (char)rnd.Next(33, 127)).ToArray());
                Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnUpload);
                Assert.Equal("上传的配置文件内容过大,不予上传！", MessageBoxEx.LastText);
                Assert.Equal(0L, PayTests.Cloud(srv, "SELECT COUNT(*) FROM pos_setupbak"));
            }
        }

        [Fact]
        public void GrantFileIsAskedOfTheStandInWhichRefusesIt()
        {
            using (var srv = TestServer.Start())
            {
                var frm = Open();
                Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnDownValidate);
                Assert.Equal("没有特殊授权文件可以下载!", MessageBoxEx.LastText);
                Assert.False(File.Exists(Path.Combine(Dir, "1_grant.xml")));
                Thread.Sleep(200);
                lock (srv.Output) Assert.Contains("GET file/ValidateXML/1_grant.xml -> 404", srv.Output.ToString());
            }
        }

        [Fact]
        public void ClearDataWithRightAGRebuildsTheDatabaseThenEndsTheProgram()
        {
            TestDb.Item(1, "111", 3m);
            var frm = Open();
            // Yes answers the confirm dialog. The hook throws on the completion message, so the
            // steps after it do not run.
            MessageBoxEx.AutoAnswer = DialogResult.Yes;
            // The program ends by killing every process named like it: the test stops there, so nothing is killed.
            MessageBoxEx.OnShow = t => { if (t.StartsWith("清除数据完成")) throw new OperationCanceledException(t); };
            Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnClearData);
            Assert.Equal("清除数据完成，软件将关闭！！", MessageBoxEx.LastText);
            // bi_item is empty and parameter 1001 is back at the value a fresh database has.
            Assert.Equal(0L, DbHelper.Scalar("SELECT COUNT(*) FROM bi_item"));
            Assert.Equal("欢迎光临", BizSystem.GetValue("1001", false));
        }

        [Fact]
        public void ClearDataIsRefusedWithoutRightAGOrWhenNotConfirmed()
        {
            TestDb.Item(1, "111", 3m);
            var frm = Open();
            // No at the confirm dialog stops the clear. Without right AG the clear is refused even
            // with Yes, and the one item stays.
            MessageBoxEx.AutoAnswer = DialogResult.No;
            Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnClearData);
            Assert.Equal("您确定要清除所有数据吗？", MessageBoxEx.LastText);
            DbHelper.Execute("DELETE FROM sys_oper_right WHERE right_code = 'AG'");
            MessageBoxEx.AutoAnswer = DialogResult.Yes;
            Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnClearData);
            Assert.Equal("没有权限[AG]", MessageBoxEx.LastText);
            Assert.Equal(1L, DbHelper.Scalar("SELECT COUNT(*) FROM bi_item"));
        }

        /// <summary>
        /// 条码秤替身（stubs/LabelScale/labelscale.py）在空闲端口上，收到的行写进 file
        /// </summary>
        static Process LabelScale(out int port, string file)
        {
            // Binding port 0 lets the system pick a free port, which is read and then released for
            // the stub to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // Walks up from the test binary's folder until it reaches the folder that holds
            // stubs/LabelScale/labelscale.py.
            string py = Dir;
            while (!File.Exists(Path.Combine(py, "stubs", "LabelScale", "labelscale.py"))) py = Path.GetDirectoryName(py.TrimEnd('/'));
            var p = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(py, "stubs", "LabelScale", "labelscale.py") + "\" " + port + " \"" + file + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits for the stub's first output line before returning the process.
            p.StandardOutput.ReadLine();
            return p;
        }

        [Fact]
        public void ScaleTestItemGoesToThePickedLabelScaleAndHotkeysReset()
        {
            string file = Path.GetTempFileName();
            int port;
            using (Process scale = LabelScale(out port, file))
                try
                {
                    var frm = Open();
                    var ele = F<PanelElebalance>(frm, "pnlElebalance");
                    // The scale download dialog is modal, so its choices are made from the timer:
                    // model index 1 and the stub's address.
                    WhenShown<FrmEbDown>(f => { f.cmbModel.SelectedIndex = 1; f.txtIp.Text = "127.0.0.1:" + port; f.Ok(); });
                    Click(ele.btnEBDown);
                    Assert.Equal(FrmEbDown.Models[1], Set(frm).SelScaleShow.scalgeEBDownName);
                    bool sent = false;
                    WhenShown<FrmScaleItem>(f => { sent = f.Send(); f.Close(); });
                    Click(ele.bntex9);
                    Assert.True(sent);
                    // Sending the test item twice writes two identical PLU lines, both with 2 in
                    // the second field.
                    WhenShown<FrmScaleItem>(f => { f.Send(); f.Close(); });
                    Click(ele.bntex9);
                    Assert.Equal(new[] { "PLU,2,00002,测试商品,1.00,0,0,1", "PLU,2,00002,测试商品,1.00,0,0,1" }, File.ReadAllLines(file));
                    // An item built with 5 as its second argument, price 6.8, subno 10005 and flag
                    // 02 is sent with 5 in the second field and the price written with two
                    // decimals, 6.80.
                    Assert.True(new FrmScaleItem(new bi_item { item_name = "苹果", sale_prc = 6.8m, item_subno = "10005", item_flag = "02" }, 5, 0).Send());
                    Assert.Equal("PLU,5,10005,苹果,6.80,1,0,2", File.ReadAllLines(file).Last());
                    Click(ele.bntResetHotkey);
                    Assert.Equal("热键重置成功,请重新打开下发电子秤界面！", MessageBoxEx.LastText);
                    Assert.Equal(1, new BizHotkey().GetHotKey(0, 5));
                }
                finally
                {
                    // Kills the stub and removes its output file even when an assertion fails.
                    scale.Kill();
                    File.Delete(file);
                }
        }

        [Fact]
        public void ScaleThatIsNotThereOrRefusesTheLineIsReportedAndNoHotkeyKept()
        {
            // Nothing listens on loopback port 1, so the send fails with a 下发失败 message.
            SysPara.Instance.SelScaleShow.ip = "127.0.0.1:1";
            var item = new bi_item { item_name = "测试商品", sale_prc = 1 };
            Assert.False(new FrmScaleItem(item, 2, 0).Send());
            Assert.StartsWith("下发失败:", MessageBoxEx.LastText);
            string file = Path.GetTempFileName();
            int port;
            using (Process scale = LabelScale(out port, file))
                try
                {
                    SysPara.Instance.SelScaleShow.ip = "127.0.0.1:" + port;
                    // With 0 as the second argument the stub answers ERR value, which becomes the
                    // message, and no row is written to pos_hotkey.
                    Assert.False(new FrmScaleItem(item, 0, 0).Send());
                    Assert.Equal("下发失败:ERR value", MessageBoxEx.LastText);
                    Assert.Equal(0L, DbHelper.Scalar("SELECT COUNT(*) FROM pos_hotkey"));
                }
                finally
                {
                    scale.Kill();
                    File.Delete(file);
                }
        }
    }
}
