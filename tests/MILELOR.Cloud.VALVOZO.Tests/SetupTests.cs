/*
 * Drives the settings form FrmSetupBrileNor and its four pages as a user would, through
 * reflection: private fields are read by name, and a control's protected On… methods are invoked
 * so its event handlers run. Open shows the form, checks that page handlers are attached and pumps
 * messages. WhenShown arms a timer that acts on a modal child form once it appears, so the Click
 * that blocks while that form is open can return. Each test starts with a fresh database and no
 * Config.xml, then reads the saved file or SysPara.Instance back after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.ControlEx.Setup;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Clound.VALVOZO;
using MILELOR.Utility;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 系统参数设置窗体：打开、保存、各页面的设置
    /// </summary>
    [Collection("pos")]
    public class SetupTests : IDisposable
    {
        /// <summary>
        /// Covers instance members of any visibility, so private fields and protected methods can
        /// be reached.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly string ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.xml");

        public SetupTests()
        {
            TestDb.Fresh();
            File.Delete(ConfigFile);
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            File.Delete(ConfigFile);
        }

        /// <summary>
        /// Type.GetField returns null for an unknown name, so a misspelt field fails here with a
        /// null reference rather than an assertion.
        /// </summary>
        internal static T F<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }
        static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, All).Invoke(o, args); }
        /// <summary>
        /// Looks the On… method up on Control itself, so it finds the protected virtual member, and
        /// the call dispatches to any override on c.
        /// </summary>
        static void Raise(Control c, string on, EventArgs e) { typeof(Control).GetMethod(on, All).Invoke(c, new object[] { e }); }
        internal static void Click(Control c) { Raise(c, "OnClick", EventArgs.Empty); }

        /// <summary>
        /// 微调框：输入值后离开（NumerLeave）
        /// </summary>
        static void Type(NumericDownEx nd, int v)
        {
            // The text box is child 0 of NumericDownEx. Raising Leave makes the control take the
            // typed value, which it may keep or replace.
            Control txt = nd.Controls[0];
            txt.Text = v.ToString();
            Raise(txt, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// 微调框：点 ＋（NumerClick）
        /// </summary>
        static void Plus(NumericDownEx nd) { Click(nd.Controls[2]); }

        internal static void Pump(int ms)
        {
            // Runs Application.DoEvents every 20 ms until ms have passed, so timers and queued
            // handlers run on the test thread.
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
        }

        static bool HasClick(Control c)
        {
            // Component keeps handlers in its protected Events list, keyed by Control's private
            // static ClickEvent object. A non-null entry means at least one Click handler is
            // attached.
            var events = (EventHandlerList)typeof(Component).GetProperty("Events", All).GetValue(c);
            return events[typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)] != null;
        }

        /// <summary>
        /// 打开设置窗体：各页面的事件在加载时（界面线程上）已挂上
        /// </summary>
        internal static FrmSetupBrileNor Open()
        {
            var frm = new FrmSetupBrileNor();
            frm.Show();
            // The check comes right after Show, before any pumping, so it proves the handlers are
            // attached while the form loads.
            Assert.True(HasClick(F<PanelPageSet>(frm, "pnlPageSet").btnTDPrintSetup));
            // 300 ms of pumping lets work posted during loading finish before the test touches the
            // controls.
            Pump(300);
            return frm;
        }

        /// <summary>
        /// Reads the form's private SetupSet, which the first test shows is the same object as
        /// SysPara.Instance.
        /// </summary>
        internal static SetupSet Set(FrmSetupBrileNor frm) { return F<SetupSet>(frm, "setupSet"); }

        /// <summary>
        /// 子窗体（模态）出现时对它做 act
        /// </summary>
        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks only while a message loop runs on this thread, such as a
            // modal dialog's loop or Pump, so act runs inside that loop.
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Only a visible form counts, so a hidden earlier form of the same type is
                // ignored.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped before act runs, so neither a nested message loop nor a second form of
                // the type can trigger it again.
                t.Stop();
                act(f);
            };
            t.Start();
        }

        static void Pick(FrmSelOption f, string value)
        {
            f.lstOption.SelectedItem = value;
            // Selects the entry by its text, then lets the picker accept it as if the user had
            // chosen it.
            f.Pick();
        }

        [Fact]
        public void NoConfigShowsDefaultsEscSavesAndReopenShowsTheSavedValues()
        {
            var frm = Open();
            var page = F<PanelPageSet>(frm, "pnlPageSet");
            var pay = F<PanelWPaySet>(frm, "pnlWPaySet");
            // With no Config.xml the pages show defaults: page width 32, printing on and no scale.
            Assert.Equal(32, page.ndExPageSet_pageWd.Value);
            Assert.True(F<PanelPrintSet>(frm, "PnlPrintSet").chkIsPrint.Checked);
            Assert.Equal("无电子秤_none", F<PanelElebalance>(frm, "pnlElebalance").lblSelDveScale.Text);
            Click(page.ChkExPageSet_unit);
            pay.TxtDis_X.Text = "1024";
            // Escape closes the form and writes Config.xml; the form may end up disposed or only
            // hidden.
            Raise(frm, "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.True(frm.IsDisposed || !frm.Visible);

            var saved = Xml.LoadCoinfig<SetupSet>("Config.xml");
            Assert.True(saved.setupPrintPageSet.IsPrintUnit);
            Assert.Equal(1024, saved.setupOpSet.DisPaly_X);
            Assert.Same(SysPara.Instance, Set(frm));

            // Clearing SysPara.Instance and starting the program on a fresh database shows that
            // startup reads the saved X of 1024 back from Config.xml.
            SysPara.Instance = null;
            SysPara.DbFile = Path.Combine(Path.GetTempPath(), "pos_setup_" + Guid.NewGuid().ToString("N") + ".db");
            Program.Start();
            Assert.Equal(1024, SysPara.Instance.setupOpSet.DisPaly_X);

            frm = Open();
            Assert.True(F<PanelPageSet>(frm, "pnlPageSet").ChkExPageSet_unit.Checked);
            Assert.Equal("1024", F<PanelWPaySet>(frm, "pnlWPaySet").TxtDis_X.Text);
            // The close button saves as well, so the unit flag is still in the file.
            Click(F<Bntex>(frm, "btnClose"));
            Assert.True(Xml.LoadCoinfig<SetupSet>("Config.xml").setupPrintPageSet.IsPrintUnit);
        }

        [Fact]
        public void AConfigLackingSectionsOpensWithEachSectionCreated()
        {
            // The file holds only the print page section. The other sections, such as
            // SelScaleShow, are created on load, and the two given values are kept.
            File.WriteAllText(ConfigFile, "<SetupSet><setupPrintPageSet><PageWidth>40</PageWidth><IsTraditional>true</IsTraditional></setupPrintPageSet></SetupSet>");
            var frm = Open();
            var page = F<PanelPageSet>(frm, "pnlPageSet");
            Assert.Equal(40, page.ndExPageSet_pageWd.Value);
            Assert.True(page.cbxTraditional.Checked);
            Assert.NotNull(Set(frm).SelScaleShow);
            frm.Close();
            Assert.True(Xml.LoadCoinfig<SetupSet>("Config.xml").setupPrintPageSet.IsTraditional);
        }

        [Fact]
        public void MenuButtonsShowOnePageEach()
        {
            var frm = Open();
            var pages = new Control[] { F<PanelWPaySet>(frm, "pnlWPaySet"), F<PanelPrintSet>(frm, "PnlPrintSet"), F<PanelPageSet>(frm, "pnlPageSet"), F<PanelElebalance>(frm, "pnlElebalance") };
            string[] buttons = { "btnExcomm", "bntPrintSet", "bntPrintPage", "btnElebalance" };
            Assert.True(pages[0].Visible);
            // Walking the buttons backwards starts with the scale page, so every click switches
            // away from the page shown before. Each time only that button's page is visible and
            // docked to fill, and only that button is checked.
            for (int i = buttons.Length - 1; i >= 0; i--)
            {
                var btn = F<BtnState>(frm, buttons[i]);
                Click(btn);
                Assert.True(btn.Checked);
                Assert.Equal(DockStyle.Fill, pages[i].Dock);
                for (int j = 0; j < pages.Length; j++) Assert.Equal(i == j, pages[j].Visible);
                Assert.Equal(1, buttons.Count(b => F<BtnState>(frm, b).Checked));
            }
            // btnTDPrintSetup on the receipt page switches to the print page.
            Click(((PanelPageSet)pages[2]).btnTDPrintSetup);
            Assert.True(pages[1].Visible);
            Assert.False(pages[2].Visible);
        }

        [Fact]
        public void GeneralPageDisplayOptionsMediaAndImage()
        {
            var frm = Open();
            var pay = F<PanelWPaySet>(frm, "pnlWPaySet");
            // TxtDis_X stays disabled and chkIsShowItemPic hidden until chkIsUseDis is clicked.
            Assert.False(pay.TxtDis_X.Enabled);
            Assert.False(pay.chkIsShowItemPic.Visible);
            Click(pay.chkIsUseDis);
            Assert.True(pay.TxtDis_Y.Enabled);
            Assert.True(pay.chkIsShowItemOrg.Visible);
            Assert.True(pay.pnlMedia.Visible);
            Click(pay.chkIsShowItemPic);
            Click(pay.chkIsShowItemOrg);
            Click(pay.chkMedia);
            Click(pay.chkIsSelfImg);
            pay.TxtDis_Y.Text = "600";
            pay.txbMedia.Text = "/tmp/media";
            pay.txtSelfImg.Text = Path.Combine("file", "Images", "0", "SelfImg", "a.png");
            frm.Close();
            var op = Xml.LoadCoinfig<SetupSet>("Config.xml").setupOpSet;
            // Every option clicked and path typed is in the saved setupOpSet after Close.
            Assert.True(op.IsUserDis && op.IsShowItemPic && op.IsShowItemOrg && op.IsShowMedia && op.IsShowSelfImg);
            Assert.Equal(600, op.DisPaly_Y);
            Assert.Equal("/tmp/media", op.MediaPath);
            Assert.Equal(pay.txtSelfImg.Text, op.SelfImgUrl);
        }

        [Fact]
        public void PrinterTypesFillThePortListAndMarkTheChosenType()
        {
            var frm = Open();
            var ps = F<PanelPrintSet>(frm, "PnlPrintSet");
            var set = Set(frm).setupPrintSet;

            // The model picker is modal; the timer picks the 80 mm serial model while Click waits.
            WhenShown<FrmSelOption>(f => Pick(f, "ESC/POS 80mm 串口打印机"));
            Click(ps.pnlPrintSet_sport);
            Assert.Equal(PrintMode.串口打印机, set.PrintType);
            Assert.Equal("ESC/POS 80mm 串口打印机", set.PrinterMold);
            Assert.Equal("串口打印机[ESC/POS 80mm 串口打印机]", ps.lblPrintSet_serPost.Text);
            // The chosen type's label shows the model in brackets and turns green (168, 202, 2).
            Assert.Equal(Color.FromArgb(168, 202, 2).ToArgb(), ps.lblPrintSet_serPost.ForeColor.ToArgb());
            // A serial printer fills the port list with COM1 to COM6; index 2 selects COM3 and is
            // stored as SelIndex.
            Assert.Equal("COM1,COM2,COM3,COM4,COM5,COM6", string.Join(",", ps.cmbPrintList.Items.Cast<object>()));
            ps.cmbPrintList.SelectedIndex = 2;
            Assert.Equal("COM3", set.PrinterName);
            Assert.Equal(2, set.SelIndex);

            // Closing the picker without a choice leaves the serial type in place.
            WhenShown<FrmSelOption>(f => f.Close());
            Click(ps.lblPrintSet_parallelport);
            Assert.Equal(PrintMode.串口打印机, set.PrintType);

            WhenShown<FrmSelOption>(f => Pick(f, "ESC/POS 58mm 并口打印机"));
            Click(ps.lblPrintSet_parallelport);
            Assert.Equal(PrintMode.并口打印机, set.PrintType);
            // Choosing parallel sets LPT1, resets the serial label to its bare text, and the list
            // still has six entries.
            Assert.Equal("LPT1", set.PrinterName);
            Assert.Equal("串口打印机", ps.lblPrintSet_serPost.Text);
            Assert.Equal(6, ps.cmbPrintList.Items.Count);

            // The driver type clears the model. No printer then empties the list and saves an
            // empty printer name.
            Click(ps.pnlPrintSet_dport);
            Assert.Equal(PrintMode.打印驱动, set.PrintType);
            Assert.Equal("", set.PrinterMold);

            Click(ps.lblPrintSet_nPost);
            Assert.Empty(ps.cmbPrintList.Items);
            frm.Close();
            var saved = Xml.LoadCoinfig<SetupSet>("Config.xml").setupPrintSet;
            Assert.Equal(PrintMode.无打印机外设, saved.PrintType);
            Assert.Equal("", saved.PrinterName);
        }

        [Fact]
        public void SerialPrinterIsReopenedWithItsPort()
        {
            var saved = new SetupSet();
            saved.setupPrintSet.PrintType = PrintMode.串口打印机;
            saved.setupPrintSet.PrinterMold = "ESC/POS 58mm 串口打印机";
            saved.setupPrintSet.SelIndex = 3;
            Xml.SaveConfig(saved, "", "Config.xml");
            var frm = Open();
            var ps = F<PanelPrintSet>(frm, "PnlPrintSet");
            // SelIndex 3 counts from zero into COM1 to COM6, so the port comes back as COM4 and is
            // written to PrinterName on close.
            Assert.Equal("COM4", ps.cmbPrintList.Text);
            Assert.Equal("串口打印机[ESC/POS 58mm 串口打印机]", ps.lblPrintSet_serPost.Text);
            frm.Close();
            Assert.Equal("COM4", SysPara.Instance.setupPrintSet.PrinterName);
        }

        [Fact]
        public void LineSpacingCopiesPrintSwitchAndMode()
        {
            var frm = Open();
            var ps = F<PanelPrintSet>(frm, "PnlPrintSet");
            Click(F<BtnState>(frm, "bntPrintSet"));
            // One Plus on line spacing gives PrintLine 1, typing 3 sets the copies, and one Plus
            // on template copies gives 2.
            Plus(ps.ndExprintset_pagenumLines);
            Type(ps.ndExprintset_pagenum, 3);
            Plus(ps.ndExprintset_TDpagenum);
            // Unticking chkIsPrint hides the mode radios; three clicks from the ticked default
            // leave printing off.
            Click(ps.chkIsPrint);
            Assert.False(ps.rbtNormalPrint.Visible);
            Click(ps.chkIsPrint);
            Assert.True(ps.rbtNormalPrint.Visible);
            // Unchecking first makes the click tick normal mode again, which turns template mode
            // off.
            ps.rbtNormalPrint.Checked = false;
            Click(ps.rbtNormalPrint);
            Click(ps.chkIsPrint);
            frm.Close();
            var set = SysPara.Instance.setupPrintSet;
            Assert.Equal(1, set.PrintLine);
            Assert.Equal(3, set.PrintNum);
            Assert.Equal(2, set.TDPrintNum);
            Assert.False(set.IsPrint);
            Assert.True(set.IsNormalPrint);
            Assert.False(set.IsTDPrint);
        }

        [Fact]
        public void TemplateModeShowsTheTemplateRowsInsteadOfThePorts()
        {
            var saved = new SetupSet();
            saved.setupPrintSet.IsNormalPrint = false;
            saved.setupPrintSet.IsTDPrint = true;
            saved.setupPrintSet.TDPrintPort = "18090";
            Xml.SaveConfig(saved, "", "Config.xml");
            var frm = Open();
            var ps = F<PanelPrintSet>(frm, "PnlPrintSet");
            Click(F<BtnState>(frm, "bntPrintSet"));
            // A saved template mode opens with its radio checked and the template rows shown
            // instead of the serial port panel.
            Assert.True(ps.rbtTDPrint.Checked);
            Assert.True(ps.pnlTDPrintNum.Visible && ps.lblTDTitle.Visible);
            Assert.False(ps.pnlPrintSet_sport.Visible);
            Assert.Equal("18090", ps.txtTDPrintport.Text);
        }

        [Fact]
        public void ReceiptColumnsAndWidthsRedrawThePreviewAndWidthsPastThePageAreRefused()
        {
            var frm = Open();
            var page = F<PanelPageSet>(frm, "pnlPageSet");
            var set = Set(frm).setupPrintPageSet;
            Click(F<BtnState>(frm, "bntPrintPage"));
            Image before = page.picPageStyle.Image;
            // Each column switch redraws the preview; comparing the Image reference shows that a
            // new bitmap was made.
            Click(page.ChkExPageSet_Barcode);
            Assert.True(set.IsPrintBarcode);
            Assert.True(page.ndExPageSet_barcodelen.Visible);
            Assert.NotSame(before, page.picPageStyle.Image);
            Click(page.ChkExPageSet_name);
            Assert.True(page.ChkExPageSet_name.Checked);
            Click(page.ChkExPageSet_OrgPrice);
            Click(page.ChkExPageSet_DiscountRate);
            // Original price and discount rate exclude each other: ticking the discount rate
            // unticks the original price.
            Assert.False(page.ChkExPageSet_OrgPrice.Checked);
            Assert.True(set.IsPrintDiscountRate && !set.IsPrintOrgPrice);

            Plus(page.ndExPageSet_namewd);
            Assert.Equal(11, set.NameWidth);
            // The first Plus takes the name width to 11. A second Plus would pass the page and is
            // refused, so 11 stays in both the control and the setting.
            Plus(page.ndExPageSet_namewd);
            Assert.Equal(11, page.ndExPageSet_namewd.Value);
            Assert.Equal(11, set.NameWidth);
            Type(page.ndExPageSet_qtyWd2, 20);
            // A quantity width of 20 does not fit, and the control goes back to 6. Once the subno
            // prints on its own line, 17 is accepted.
            Assert.Equal(6, page.ndExPageSet_qtyWd2.Value);
            Click(page.ChkExPageSet_FeedLine);
            Type(page.ndExPageSet_qtyWd2, 17);
            Assert.Equal(17, set.QtyWidth);
            // A negative width is refused, and the original price width stays at 7.
            Type(page.ndExPageSet_orgPriceWd, -3);
            Assert.Equal(7, set.OrgPriceWidth);
            Assert.Equal(7, page.ndExPageSet_orgPriceWd.Value);
            Type(page.ndExPageSet_pageWd, 48);
            Assert.Equal(48, set.PageWidth);
            frm.Close();
            var saved = SysPara.Instance.setupPrintPageSet;
            Assert.True(saved.IsPrintSubNoNewLine);
            Assert.Equal(17, saved.QtyWidth);
            Assert.Equal(11, saved.NameWidth);
        }

        [Fact]
        public void PreviewShowsTheShopTextsAndIsRedrawnWhenThePageIsShown()
        {
            TestDb.Para("1001", "测试商店");
            var frm = Open();
            var page = F<PanelPageSet>(frm, "pnlPageSet");
            Image before = page.picPageStyle.Image;
            Click(F<BtnState>(frm, "bntPrintPage"));
            var bmp = (Bitmap)page.picPageStyle.Image;
            Assert.NotSame(before, bmp);
            // Counts dark pixels (red below 128) in the band x 0–199, y 40–59; more than 20 shows
            // that text was drawn there.
            int dark = 0;
            for (int x = 0; x < 200; x++)
                for (int y = 40; y < 60; y++)
                    if (bmp.GetPixel(x, y).R < 128) dark++;
            Assert.True(dark > 20);
        }

        [Fact]
        public void HeaderFooterSwitchesCommandsAndLogoPathAreSaved()
        {
            var frm = Open();
            var page = F<PanelPageSet>(frm, "pnlPageSet");
            Click(F<BtnState>(frm, "bntPrintPage"));
            // Each checkbox is clicked once. All but the sale time end up on, so the sale time
            // starts ticked.
            foreach (var c in new[] { page.cbxIsPrintVipCard, page.cbxIsPrintVipName, page.cbxIsPrintFlowNo, page.cbxIsPrintRoundAmt,
                page.cbxIsPrintSumQty, page.cbxIsTrimZero, page.cbIsPrintImage, page.cbIsPrinWPrice, page.cbxIsPrintSaleTime })
                Click(c);
            Assert.True(page.ndExPageSet_flowidlen.Visible);
            // The surrounding spaces are trimmed when the value is saved.
            page.txtCutPaper.Text = " 1D 56 00 ";
            page.txtBigTItile.Text = "1B 21 30";
            page.txtPrintImg.Text = Path.Combine("file", "Images", "0", "PrintImg", "logo.png");
            frm.Close();
            var s = SysPara.Instance.setupPrintPageSet;
            Assert.True(s.IsPrintVipCard && s.IsPrintVipName && s.IsPrintFlowNo && s.IsPrintRoundAmt && s.IsPrintSumQty && s.IsTrimZero && s.IsPrintImage && s.IsPrintWPrice);
            Assert.False(s.IsPrintSaleTime);
            Assert.Equal("1D 56 00", s.CutPaperCmd);
            Assert.Equal("1B 21 30", s.BigTItileCmd);
            Assert.Equal(page.txtPrintImg.Text, s.PrintImgUrl);
        }

        [Fact]
        public void KeyboardButtonWritesIntoTheCommandBox()
        {
            var frm = Open();
            var page = F<PanelPageSet>(frm, "pnlPageSet");
            page.txtCutPaper.Text = "";
            Click(page.btnCutPaper);
            // The keyboard is a form titled 键盘, whose keys are the children of its first control.
            Form kb = Application.OpenForms.Cast<Form>().Last(f => f.Text == "键盘");
            var keys = kb.Controls[0].Controls.Cast<Control>().ToList();
            Click(keys.First(k => k.Text == "1"));
            Click(keys.First(k => k.Text == "D"));
            // ← deletes the D, so 1, D, ←, B leaves 1B. 确定 writes it to the box and the setting
            // before hiding the keyboard.
            Click(keys.First(k => k.Text == "←"));
            Click(keys.First(k => k.Text == "B"));
            Click(keys.First(k => k.Text == "确定"));
            Assert.Equal("1B", page.txtCutPaper.Text);
            Assert.Equal("1B", Set(frm).setupPrintPageSet.CutPaperCmd);
            Assert.False(kb.Visible);
        }

        [Fact]
        public void ScaleModelPortBaudAndDigits()
        {
            SysPara.Trade = PosTrade.业务推广版;
            var frm = Open();
            var ele = F<PanelElebalance>(frm, "pnlElebalance");
            Click(F<BtnState>(frm, "btnElebalance"));
            // cmbFlag appears only for 力度一体机. Choosing 大华ACS-A through the label hides it again
            // and shows continuous weighing.
            Assert.False(ele.cmbFlag.Visible);
            WhenShown<FrmSelOption>(f => Pick(f, "力度一体机"));
            Click(ele.pnlSelScale);
            Assert.Equal("力度一体机", ele.lblSelDveScale.Text);
            Assert.True(ele.cmbFlag.Visible);
            Assert.False(ele.cbIsContinue.Visible);
            // The flag typed while 力度一体机 was chosen is still saved after the model is switched.
            ele.cmbFlag.Text = "ST";
            WhenShown<FrmSelOption>(f => Pick(f, "大华ACS-A"));
            Click(ele.lblSelDveScale);
            Assert.False(ele.cmbFlag.Visible);
            Assert.True(ele.cbIsContinue.Visible);
            ele.cbIsContinue.Checked = true;
            ele.chkIsDoubleWeight.Checked = true;
            ele.cmProt.Text = "/dev/pts/9";
            ele.cmbBaudRate.SelectedItem = "19200";
            ele.cmbWeightNum.SelectedItem = "2";
            frm.Close();
            var s = SysPara.Instance.SelScaleShow;
            Assert.Equal("大华ACS-A", s.scalgeName);
            Assert.Equal("ST", s.StateFlag);
            Assert.Equal("/dev/pts/9", s.SerialPort);
            Assert.Equal("19200", s.BaudRate);
            Assert.Equal("2", s.WeightNum);
            Assert.True(s.IsConWeight && s.IsDouWeight);
        }

        [Fact]
        public void ContinuousWeighingIsOfferedOnlyInTheBusinessTrade()
        {
            var saved = new SetupSet();
            saved.SelScaleShow.scalgeName = "PBX-OS2系列";
            Xml.SaveConfig(saved, "", "Config.xml");
            SysPara.Trade = PosTrade.生鲜果蔬版;
            var frm = Open();
            var ele = F<PanelElebalance>(frm, "pnlElebalance");
            Click(F<BtnState>(frm, "btnElebalance"));
            Assert.Equal("PBX-OS2系列", ele.lblSelDveScale.Text);
            // In this trade continuous weighing is not offered even for a saved scale, and the
            // port and baud show COM1 and 9600.
            Assert.False(ele.cbIsContinue.Visible);
            Assert.Equal("COM1", ele.cmProt.Text);
            Assert.Equal("9600", ele.cmbBaudRate.Text);
        }

        [Fact]
        public void HandlersWiredOnThePagesReportTheirOutcome()
        {
            var frm = Open();
            // Each page's handler runs and shows a message, and the upload leaves a Config.xml
            // behind.
            Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnDownValidate);
            Assert.Equal("没有特殊授权文件可以下载!", MessageBoxEx.LastText);
            Click(F<PanelElebalance>(frm, "pnlElebalance").bntResetHotkey);
            Assert.StartsWith("热键重置", MessageBoxEx.LastText);
            MessageBoxEx.LastText = null;
            Click(F<PanelWPaySet>(frm, "pnlWPaySet").btnUpload);
            Assert.NotNull(MessageBoxEx.LastText);
            Assert.True(File.Exists(ConfigFile));
        }

        [Fact]
        public void F9OnTheSaleScreenOpensTheSettingsAndClosingSavesThem()
        {
            bool shown = false;
            using (var sale = new FrmSaleBrileNor())
            {
                sale.Show();
                // F9 opens the settings modally. The timer closes the form, which saves, and the
                // sale form is disposed afterwards.
                WhenShown<FrmSetupBrileNor>(f => { shown = true; f.Close(); });
                Raise(sale, "OnKeyDown", new KeyEventArgs(Keys.F9));
            }
            Assert.True(shown);
            Assert.True(File.Exists(ConfigFile));
        }
    }
}
