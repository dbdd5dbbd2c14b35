using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using MILELOR.Utility;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    [Collection("pos")]
    public class WeightTests : IDisposable
    {
        // the driver stand-ins read this file (App.config ScaleDriverFile, default beside the program)
        readonly string scaleFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "scale_weight.txt");
        /// <summary>
        /// The error log for the current day, resolved once when the test class is built.
        /// </summary>
        readonly string logFile = Path.Combine(Application.StartupPath, "log", DateTime.Now.ToString("yyyyMMdd") + ".log");

        public WeightTests()
        {
            // A fresh database and new settings keep the model, StateFlag and IsDouWeight from
            // carrying over between tests.
            TestDb.Fresh();
            SysPara.Instance = new SetupSet();
        }

        public void Dispose()
        {
            File.Delete(scaleFile);
        }

        /// <summary>
        /// Sets the global model the control consults. The default price of 10.00 makes every
        /// expected amount ten times the weight, so 1.250 kg gives 12.50.
        /// </summary>
        static ucWeight Scale(string model, string price = "10.00")
        {
            SysPara.Instance.SelScaleShow.scalgeName = model;
            var w = new ucWeight();
            w.lblPrice.Text = price;
            return w;
        }

        /// <summary>One chunk read from the port, handed to the frame parser as Sp_DataReceived does.</summary>
        static void Feed(ucWeight w, string frame)
        {
            // GetMethod returns null if the private method is renamed, and Invoke then fails.
            // Exceptions thrown inside the parser arrive wrapped in TargetInvocationException.
            typeof(ucWeight).GetMethod("SetUpdateData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(w, new object[] { frame });
        }

        /// <summary>
        /// Stable means a green state label and bstate true; unstable means red and false.
        /// </summary>
        static void Shows(ucWeight w, string kg, bool stable, string amt)
        {
            Assert.Equal(kg, w.lblWeight.Text);
            Assert.Equal(stable ? Color.Green : Color.Red, w.lblState.ForeColor);
            Assert.Equal(stable, w.bstate);
            Assert.Equal(amt, w.lblAmt.Text);
        }

        /// <summary>
        /// Pumps the message loop every 20 ms for up to 10 seconds. The final assert fails the test
        /// if the condition was never met.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Counts error lines from the control in today's log; no log file counts as zero.
        /// </summary>
        int UcWeightErrors()
        {
            return File.Exists(logFile) ? File.ReadAllLines(logFile).Count(l => l.Contains("[ERROR]") && l.Contains("ucWeight")) : 0;
        }

        // Models without a stable flag count a repeated reading as stable; their unstable reading is a moving weight.
        [Theory]
        [InlineData("TCS-15系列收银一体机", "052.1=", "052.1=", "552.1=", "1.255")]
        [InlineData("麟罗ACS-PC", null, "ST,GS,+001.250KG\r\n", "US,GS,+001.250KG\r\n", "1.250")]
        [InlineData("力度一体机", null, "ST,GS,   1.250KG\r\n", "US,GS,   1.250KG\r\n", "1.250")]
        [InlineData("PBX-OS2X", null, "WTS 01.250kg NT\0", "WTU 01.250kg NT\0", "1.250")]
        [InlineData("大华ACS-A30AB", "1250\n\r", "1250\n\r", "1255\n\r", "1.255")]
        [InlineData("大华ACS-A", "1250\n\r", "1250\n\r", "1255\n\r", "1.255")]
        [InlineData("PS1X", null, "S  1.250kg\0", "S  1.250  \0", "1.250")]
        [InlineData("建宇一体机", null, "ST  1.250  kg\n\r", "US  1.250  kg\n\r", "1.250")]
        public void SerialModelShowsStableAndUnstableReadings(string model, string first, string stable, string unstable, string moving)
        {
            // The optional first frame primes models that need a repeat before a reading counts.
            // The stable frame must then show 1.250 and 12.50.
            SysPara.Instance.SelScaleShow.StateFlag = "ST";
            var w = Scale(model);
            if (first != null) Feed(w, first);
            Feed(w, stable);
            Shows(w, "1.250", true, "12.50");
            Assert.Equal(1.25m, w.deckg);
            Feed(w, unstable);
            // The expected amount is the moving weight times the 10.00 price, so "1.255" gives
            // 12.55.
            Shows(w, moving, false, (moving.ToDecimal() * 10).ToString("0.00"));
        }

        [Theory]
        [InlineData("TCS-15系列收银一体机", "052.1=", "x=y")]
        [InlineData("麟罗ACS-PC", "ST,GS,+001.250KG\r\n", "ST,GS\r\n")]
        [InlineData("力度一体机", "ST,GS,   1.250KG\r\n", "ST,1.2\r\n")]
        [InlineData("PBX-OS2X", "WTS 01.250kg NT\0", "WTS 01.2\0")]
        [InlineData("大华ACS-A30AB", "1250\n\r", "12\n\r")]
        [InlineData("PS1X", "S  1.250kg\0", "S 1.2\0")]
        [InlineData("建宇一体机", "ST  1.250  kg\n\r", "ST  1.250\n\r")]
        public void ShortOrGarbledFrameIsNoReadingNotAnError(string model, string good, string bad)
        {
            // The good frame is fed twice so that models needing a repeat reach the stable state
            // before the bad frame arrives.
            SysPara.Instance.SelScaleShow.StateFlag = "ST";
            var w = Scale(model);
            Feed(w, good);
            Feed(w, good);
            // The error count is taken before the bad frame, so the last assert proves the bad
            // frame logged nothing and left the display unchanged.
            int errors = UcWeightErrors();
            Feed(w, bad);
            Shows(w, "1.250", true, "12.50");
            Assert.Equal(errors, UcWeightErrors());
        }

        [Fact]
        public void DoubledWeightIsDoubledOnceWhenTheScaleSendsZero()
        {
            // With doubling on, the raw 750 shows as 1.500. The two zero frames must keep 1.500
            // rather than doubling it again, while the state turns red and the amount stays at
            // 15.00.
            SysPara.Instance.SelScaleShow.IsDouWeight = true;
            var w = Scale("大华ACS-A");
            Feed(w, "750\n\r");
            Assert.Equal("1.500", w.lblWeight.Text);
            Feed(w, "0\n\r");
            Feed(w, "0\n\r");
            Shows(w, "1.500", false, "15.00");
            Assert.Equal(1.5m, w.deckg);
        }

        [Fact]
        public void AmountIsRoundedWhenTheParameterSaysSo()
        {
            // With this parameter set, 1.250 × 9.90 = 12.375 is expected to show as 12.30 rather
            // than 12.38.
            TestDb.Para("IsMoneyRudPriceAmt", "2");
            var w = Scale("PS1X", "9.90");
            Feed(w, "S  1.250kg\0");
            Shows(w, "1.250", true, "12.30");
        }

        [Fact]
        public void DriverModelIsReadThroughItsStandInAndKeepsPollingAfterReLoad()
        {
            // The flag after the weight marks stability: "-0.500 0" must show red, and "1.250 1"
            // must set bstate.
            SysPara.Instance.SelScaleShow.SerialPort = "COM3";
            var w = Scale("容大AURORA-Y2");
            File.WriteAllText(scaleFile, "-0.500 0");
            w.ReLoad();
            WaitFor(() => w.lblWeight.Text == "-0.500");
            Assert.Equal(Color.Red, w.lblState.ForeColor);
            File.WriteAllText(scaleFile, "1.250 1");
            w.ReLoad();
            WaitFor(() => w.bstate && w.lblWeight.Text == "1.250");
            // The amount and the green colour are checked in a separate wait instead of being
            // asserted at once.
            WaitFor(() => w.lblAmt.Text == "12.50" && w.lblState.ForeColor == Color.Green);
            // Changing the file without another ReLoad must still reach the label, which shows
            // polling continued.
            File.WriteAllText(scaleFile, "2.000 1");
            WaitFor(() => w.lblWeight.Text == "2.000");
            // Clearing the model and calling ReLoad must stop polling, so 3.000 never replaces
            // 2.000 within 300 ms.
            SysPara.Instance.SelScaleShow.scalgeName = "";
            w.ReLoad();
            File.WriteAllText(scaleFile, "3.000 1");
            Thread.Sleep(300);
            Assert.Equal("2.000", w.lblWeight.Text);
        }

        [Fact]
        public void ReadingsReachTheLabelsOnTheUiThreadAndTheScaleStopsWithItsForm()
        {
            var w = Scale("");
            // The handler counts any TextChanged raised on a thread other than the test's own.
            int ui = Thread.CurrentThread.ManagedThreadId, elsewhere = 0;
            w.lblWeight.TextChanged += (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) elsewhere++; };
            var frm = new Form();
            frm.Controls.Add(w);
            frm.Show();
            // a serial frame, handled on the port's thread
            SysPara.Instance.SelScaleShow.scalgeName = "PS1X";
            // A separate thread stands in for the serial port's receive thread. Join and then
            // WaitFor let any update it posted run on the UI thread.
            var port = new Thread(() => Feed(w, "S  1.250kg\0"));
            port.Start();
            port.Join();
            WaitFor(() => w.lblWeight.Text == "1.250");
            // a driver model, polled on its own thread
            SysPara.Instance.SelScaleShow.scalgeName = "FreshWay-T";
            File.WriteAllText(scaleFile, "2.000 1");
            w.ReLoad();
            WaitFor(() => w.lblWeight.Text == "2.000" && w.lblAmt.Text == "20.00");
            // Neither the serial path nor the driver path changed the label off the UI thread.
            Assert.Equal(0, elsewhere);
            // After the form is disposed, the new 3.000 reading must not reach deckg, which stays
            // at 2.
            frm.Dispose();
            File.WriteAllText(scaleFile, "3.000 1");
            Thread.Sleep(500);
            Application.DoEvents();
            Assert.Equal(2m, w.deckg);
        }

        [Fact]
        public void DigiScaleUnpacksItsDriverFilesFromDigiZip()
        {
            // A one-entry archive is placed beside the program; ReLoad for this model is expected
            // to unpack it into the fixed Windows folder read back below.
            string zip = Path.Combine(Application.StartupPath, "digi.zip");
            using (var a = new ZipArchive(File.Create(zip), ZipArchiveMode.Create))
            using (var s = new StreamWriter(a.CreateEntry("config.ini").Open()))
                s.Write("[scale]");
            try
            {
                File.WriteAllText(scaleFile, "0.300 1");
                var w = Scale("寺岗RM-5800");
                w.ReLoad();
                Assert.Equal("[scale]", File.ReadAllText(@"C:\Windows\digi\config.ini"));
                WaitFor(() => w.lblWeight.Text == "0.300");
                SysPara.Instance.SelScaleShow.scalgeName = "";
                w.ReLoad();
            }
            finally
            {
                File.Delete(zip);
                // On systems using '/' as separator, the test removes any relative "C:" directory
                // the unpacking created.
                if (Path.DirectorySeparatorChar == '/' && Directory.Exists("C:")) Directory.Delete("C:", true);
            }
        }

        [Fact]
        public void ScaleReconnectsWhenTheSettingsClose()
        {
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");
            File.WriteAllText(scaleFile, "0.420 1");
            using (var frm = new FrmSaleBrileNor())
            {
                frm.Show();
                var set = new SetupSet();
                set.SelScaleShow.scalgeName = "LONGFLY ACS-C6";
                Xml.SaveConfig(set, "", "Config.xml");
                // A UI timer closes the settings form once it is visible, letting OpenSetup
                // return. It disposes itself first so that it closes only one form.
                var t = new System.Windows.Forms.Timer { Interval = 50 };
                t.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.OfType<FrmSetupBrileNor>().FirstOrDefault(x => x.Visible);
                    if (f == null) return;
                    t.Dispose();
                    f.Close();
                };
                t.Start();
                try
                {
                    frm.OpenSetup();
                    // Closing the settings must load the saved model into SysPara and reconnect
                    // the scale, which then reads 0.420 as stable.
                    Assert.Equal("LONGFLY ACS-C6", SysPara.Instance.SelScaleShow.scalgeName);
                    WaitFor(() => frm.ucWeight1.lblWeight.Text == "0.420" && frm.ucWeight1.bstate);
                }
                finally
                {
                    // Removes the saved settings and stops polling so later tests start
                    // unconfigured.
                    File.Delete(config);
                    SysPara.Instance.SelScaleShow.scalgeName = "";
                    frm.ucWeight1.ReLoad();
                }
            }
        }

        [Fact]
        public void WeighedItemIsSoldWithTheStableWeight()
        {
            // Item 7 gets flag '01' at price 10 and is sold by weight; item 8 at price 3 is not.
            TestDb.Item(7, "2007", 10m);
            DbHelper.Execute("UPDATE bi_item SET item_flag = '01' WHERE item_id = 7");
            TestDb.Item(8, "2008", 3m);
            File.WriteAllText(scaleFile, "1.250 1");
            SysPara.Instance.SelScaleShow.scalgeName = "FreshWay-T";
            using (var frm = new FrmSaleBrileNor())
            {
                frm.Show();
                WaitFor(() => frm.ucWeight1.bstate);
                // A stable 1.250 kg at 10.00 sells as quantity 1.25 and amount 12.5, and the
                // control shows the item's name and price.
                Assert.True(frm.AddItem("2007"));
                Assert.Equal(1.25m, frm.selItem.item_qty);
                Assert.Equal(12.5m, frm.selItem.sale_amt);
                Assert.Equal("商品7", frm.ucWeight1.lblName.Text);
                Assert.Equal("10.00", frm.ucWeight1.lblPrice.Text);
                WaitFor(() => frm.ucWeight1.lblAmt.Text == "12.50");
                Assert.True(frm.AddItem("2008"));
                Assert.Equal(1m, frm.selItem.item_qty);
                // Once the reading turns unstable, the weighed item falls back to quantity 1
                // instead of taking the weight.
                File.WriteAllText(scaleFile, "1.250 0");
                WaitFor(() => !frm.ucWeight1.bstate);
                Assert.True(frm.AddItem("2007"));
                Assert.Equal(1m, frm.selItem.item_qty);
                SysPara.Instance.SelScaleShow.scalgeName = "";
                frm.ucWeight1.ReLoad();
            }
        }
    }
}
