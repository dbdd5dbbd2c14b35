using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Model;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    [Collection("pos")]
    public class DeviceTests
    {
        public DeviceTests()
        {
            TestDb.Fresh();
            SysPara.Instance = new SetupSet();
        }

        [Fact]
        public void TestPrint_SerialPrinter_GetsTitleAndText()
        {
            SysPara.Instance.setupPrintSet.PrintType = PrintMode.串口打印机;
            SysPara.Instance.setupPrintSet.PrinterName = "COM41";
            SysPara.Instance.setupPrintPageSet.BigTItileCmd = "27,33,48";
            using (Pty pty = new Pty("COM41"))
            {
                string err = "";
                Assert.True(Printer.Print("示例打印测试", "0123456798 \n打印结束 \n", null, ref err, false, null), err);
                byte[] b = pty.Read();
                Assert.Equal(new byte[] { 0x1B, 0x40, 0x1B, 0x61, 1, 27, 33, 48 }, b.Take(8));
                string text = pty.Text();
                Assert.Contains("示例打印测试\n", text);
                Assert.Contains("0123456798 \n打印结束 \n", text);
            }
        }

        [Fact]
        public void TestPrint_MissingPortOrNoPrinter_Fails()
        {
            SysPara.Instance.setupPrintSet.PrintType = PrintMode.串口打印机;
            SysPara.Instance.setupPrintSet.PrinterName = "COM49";
            string err = "";
            Assert.False(Printer.Print("示例打印测试", "x\n", null, ref err, false, null));
            Assert.StartsWith("COM49", err);
            SysPara.Instance.setupPrintSet.PrintType = PrintMode.打印驱动;
            SysPara.Instance.setupPrintSet.PrinterName = "没有这台打印机";
            Assert.False(Printer.Print("示例打印测试", "x\n", null, ref err, false, null));
            Assert.Contains("没有这台打印机", err);
            SysPara.Instance.setupPrintSet.PrintType = PrintMode.无打印机外设;
            Assert.False(Printer.Print("示例打印测试", "x\n", null, ref err, false, null));
        }

        [Fact]
        public void Cashbox_OwnPortOrThroughPrinter_GetsKick()
        {
            byte[] kick = { 0x1B, 0x70, 0x00, 0x19, 0xFA };
            SysPara.Instance.setupMoneyBox.IsConPrinter = false;
            SysPara.Instance.setupMoneyBox.MoneyBoxPort = "COM42";
            string msg = "";
            using (Pty pty = new Pty("COM42"))
            {
                Assert.True(Cashbox.Open(ref msg), msg);
                Assert.Equal(kick, pty.Read());
            }
            SysPara.Instance.setupMoneyBox.IsConPrinter = true;
            SysPara.Instance.setupPrintSet.PrintType = PrintMode.并口打印机;
            SysPara.Instance.setupPrintSet.PrinterName = "LPT41";
            using (Pty pty = new Pty("LPT41"))
            {
                Assert.True(Cashbox.Open(ref msg), msg);
                Assert.Equal(kick, pty.Read());
            }
            SysPara.Instance.setupPrintSet.PrintType = PrintMode.无打印机外设;
            Assert.False(Cashbox.Open(ref msg));
        }

        [Fact]
        public void ShowDisplay_PoleShowsChangeAndWindowShowsAllAmounts()
        {
            SysPara.Instance.setupMoneyBox.SelecdGuestDvType = "COM43";
            SysPara.Instance.setupOpSet.IsUserDis = true;
            SysPara.Instance.setupOpSet.DisPaly_X = 10;
            using (Pty pty = new Pty("COM43"))
            {
                ShowDisplay.SetDisShouKuan(true, "58.00", "0.00", "58.00", "0.00");
                ShowDisplay.SetDisShouKuan(true, "58.00", "100.00", "0.00", "42.00");
                ShowDisplay.ShowMLAmt("0.50");
                string text = pty.Text();
                Assert.Equal("\f\u001bs2\u001bQA58.00\r\f\u001bs4\u001bQA42.00\r", text);
                Form frm = Application.OpenForms["FrmShowDisplay"];
                Assert.Equal("应收：58.00\n已收：100.00\n待收：0.00\n找零：42.00\n抹零：0.50", frm.Controls[0].Text);
                Assert.Equal(10, frm.Left);
                ShowDisplay.SetDisShouKuan(false, "0.00", "0.00", "0.00", "0.00");
                Assert.False(frm.Visible);
                Assert.EndsWith("\f\u001bs0", pty.Text());
            }
        }

        [Fact]
        public void DJVideo_SendsCenteredOverlayText()
        {
            SysPara.Instance.setupVideoSet.IsVideo = true;
            SysPara.Instance.setupVideoSet.VideoPort = "COM44";
            using (Pty pty = new Pty("COM44"))
            {
                DJVideo video = new DJVideo();
                string str = video.PaddingCenter("取消整单折扣", 20);
                video.SendVideoMsg("2", new List<string> { str });
                Assert.Equal("\f    取消整单折扣    \r\n", pty.Text());
            }
        }
    }
}
