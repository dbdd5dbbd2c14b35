/*
 * Edits the POS settings held in one SetupSet object, which is loaded from Config.xml, through
 * four pages (general, printer, receipt layout, scale). The left-side buttons swap these pages
 * inside pnlMain. On load, missing sub-objects are filled in, values are pushed into the page
 * controls, and then control events are wired; many handlers copy one control value straight into
 * setupSet. Closing, test printing and uploading all run SaveConfig, which re-reads some controls,
 * writes Config.xml, replaces SysPara.Instance and restarts the TD print service when its port
 * changed. TD templates are files under Print\PrintTDModel, designed by posting an XML command to
 * a local HTTP service.
 */
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.BLL.BrileNor;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Model.BrileNor;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Utility;
using MILELOR.Utility.BWSimpleCache;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    ///软件系统参数设置窗体
    /// <title>软件系统参数设置窗体</title>
    /// </summary>
    public partial class FrmSetupBrileNor : FrmBase
    {
        #region 界面拖动
        /// <summary>
        /// Win32 ReleaseCapture. pnlTitle_MouseDown calls it first, so the mouse capture that the
        /// title panel took on the button press is released before the system command is sent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Win32 SendMessage. It is called only from pnlTitle_MouseDown, which passes this form's
        /// handle, message 0x0112, wParam 0xF012 and lParam 0.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Filters this form's window messages. A message reaches the base handler only if its Msg
        /// is neither 0xa3 nor 0x0003 and its WParam is not 0xf012. A message matching any one of
        /// the three tests is dropped here and gets no default processing. The WParam test applies
        /// to every message kind, not only to the two listed Msg values.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg != 0xa3 && m.Msg != 0x0003 && (int)m.WParam != 0xf012)
            {
                base.WndProc(ref m);
            }
        }
        #endregion

        /// <summary>
        /// 设置参数类
        /// </summary>
        private SetupSet setupSet;
        /// <summary>
        /// 选项列表
        /// </summary>
        private SelOption seloption;
        private string stockNo = string.Empty;
        /// <summary>
        /// TD print port as it was when the form loaded; it is set only in ShowSetOpPage.
        /// RestartPrint compares it with setupSet.setupPrintSet.TDPrintPort. Only when the two
        /// differ does RestartPrint rewrite the service INI and restart the service.
        /// </summary>
        private string tdPrintPort = String.Empty;
        /// <summary>
        /// Used only by bntResetHotkey_Click, which calls DelHotKey(0) on it.
        /// </summary>
        BizHotkey bizHotkey = new BizHotkey();

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSetupBrileNor()
        {
            InitializeComponent();
            // Turns off the WinForms check that throws when a control is used from a thread other
            // than the one that created it. btnTestPrint_Click's print thread shows message boxes
            // owned by this form and calls CloseWait from that thread.
            CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// 窗体加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetup_Load(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor covers the whole load. The finally block restores the default
                // cursor even when loading throws.
                this.Cursor = Cursors.WaitCursor;
                // Moves the form to the screen origin, overriding the designer's CenterScreen
                // start position.
                this.Location = new Point(0, 0);
                // Reads the settings object from Config.xml. SaveConfig writes the same file name
                // and btnUpload_Click reads it back. A null result is replaced by a fresh SetupSet
                // just below.
                setupSet = Xml.LoadCoinfig<SetupSet>("Config.xml");
                // Holds the option lists shown by FrmSelOption. pnlPrintSet_sport_Click reads the
                // serial-port list, pnlPrintSet_pport_Click the parallel-port list, and
                // pnlSelScale_Click the scale list.
                seloption = Xml.LoadCoinfig<SelOption>("SelOption.xml");
                // With no config, six sub-objects are created here. The per-section null checks
                // below still run afterwards and add SelScaleShow, setupFoodSet, setupVideoSet and
                // PayTypeSetUp, which this block leaves null.
                if (setupSet == null)
                {
                    setupSet = new SetupSet();
                    setupSet.setupMoneyBox = new SetupMoneyBox();
                    setupSet.setupOpSet = new SetupOpSet();
                    setupSet.setupPrintPageSet = new SetupPrintPageSet();
                    setupSet.setupPrintSet = new SetupPrintSet();
                    setupSet.setupPayInfo = new SetupPayInfo();
                    setupSet.setupPrintTitleSet = new SetupPrintTitleSet();
                }

                // Each section is replaced only when it is null, so a Config.xml that lacks a
                // section still loads. ShowSetOpPage, SaveConfig and the handlers dereference
                // these sections without checking them again.
                if (setupSet.setupMoneyBox == null)
                {
                    setupSet.setupMoneyBox = new SetupMoneyBox();
                }
                if (setupSet.setupOpSet == null)
                {
                    setupSet.setupOpSet = new SetupOpSet();
                }
                if (setupSet.setupPrintPageSet == null)
                {
                    setupSet.setupPrintPageSet = new SetupPrintPageSet();
                }
                if (setupSet.setupPrintSet == null)
                {
                    setupSet.setupPrintSet = new SetupPrintSet();
                }
                if (setupSet.setupPayInfo == null)
                {
                    setupSet.setupPayInfo = new SetupPayInfo();
                }
                // SelScaleShow is of type SelScaleSet. ShowSetOpPage reads its scale name, port,
                // baud rate and digit count into the scale page.
                if (setupSet.SelScaleShow == null)
                {
                    setupSet.SelScaleShow = new SelScaleSet();
                }
                if (setupSet.setupFoodSet == null)
                {
                    setupSet.setupFoodSet = new SetupFoodSet();
                }
                if (setupSet.setupVideoSet == null)
                {
                    setupSet.setupVideoSet = new SetupVideoSet();
                }
                if (setupSet.setupPrintTitleSet == null)
                {
                    setupSet.setupPrintTitleSet = new SetupPrintTitleSet();
                }
                if (setupSet.PayTypeSetUp == null)
                    setupSet.PayTypeSetUp = new PayTypeSetUp();
                // Fills cmbPrintList for the saved print type before ShowSetOpPage runs.
                // cmbPrintList.SelectedIndexChanged is wired only later in AddButtonEvent, so this
                // initial selection does not overwrite SelIndex or PrinterName. For the serial and
                // parallel types the saved SelIndex must lie between -1 and 5. For the driver
                // type, PrintList does its own selection from setupSet.
                SelPrintPost(setupSet.setupPrintSet.PrintType, setupSet.setupPrintSet.SelIndex);
                // Must run after every section above exists, because it reads each of them. It
                // also attaches several TextChanged and SelectedIndexChanged handlers only after
                // setting their controls' initial text, so loading does not write back into
                // setupSet.
                this.ShowSetOpPage();
                // The pages' handlers and rows belong to the UI thread, so they are set up here.
                AddButtonEvent();
            }
            catch (Exception ex)
            {
                // Any load failure is only logged. The steps after the failing one, including
                // AddButtonEvent, are skipped.
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Adds a POS log entry for opening the general settings window, whether or not
                // loading succeeded.
                BizLog.AddLog(new pos_log() { oper_type = ((int)LogType.通用设置窗体加载).ToStringEx() });
            }
        }

        /// <summary>
        /// Attaches the page controls' events to this form's handlers and sets the print-mode panel
        /// visibility from the radio states that ShowSetOpPage already set. It then fills the TD
        /// printer and template lists. It runs once per load, after the pages have been filled, so
        /// click handlers respond only to later user actions.
        /// </summary>
        private void AddButtonEvent()
        {
            this.pnlWPaySet.btnClearData.Click += new EventHandler(this.btnClearData_Click);
            this.pnlWPaySet.chkIsUseDis.Click += new EventHandler(this.chkIsUseDis_Click);
            this.pnlWPaySet.chkIsShowItemPic.Click += new EventHandler(this.chkIsShowItemPic_Click);
            this.pnlWPaySet.chkIsShowItemOrg.Click += new EventHandler(this.chkIsShowItemOrg_Click);
            this.pnlWPaySet.chkIsSelfImg.Click += new EventHandler(this.chkIsSelfImg_Click);
            this.pnlWPaySet.btnSelfImg.Click += new EventHandler(btnSelfImg_Click);
            this.pnlWPaySet.chkMedia.Click += new EventHandler(chkMedia_Click);
            this.pnlWPaySet.btnMedia.Click += new EventHandler(btnMedia_Click);

            // Each port option is wired twice, once on the panel and once on its label. A click on
            // either one runs the same selection handler.
            this.PnlPrintSet.pnlPrintSet_nport.Click += new EventHandler(this.pnlPrintSet_nport_Click);
            this.PnlPrintSet.lblPrintSet_nPost.Click += new EventHandler(pnlPrintSet_nport_Click);
            this.PnlPrintSet.pnlPrintSet_dport.Click += new EventHandler(this.pnlPrintSet_dport_Click);
            this.PnlPrintSet.rbtNormalPrint.Click += new EventHandler(this.rbtNormalPrint_Click);
            this.PnlPrintSet.lblPrintSet_drivePost.Click += new EventHandler(pnlPrintSet_dport_Click);
            this.PnlPrintSet.pnlPrintSet_pport.Click += new EventHandler(this.pnlPrintSet_pport_Click);
            this.PnlPrintSet.lblPrintSet_parallelport.Click += new EventHandler(this.pnlPrintSet_pport_Click);
            this.PnlPrintSet.pnlPrintSet_sport.Click += new EventHandler(this.pnlPrintSet_sport_Click);
            this.PnlPrintSet.lblPrintSet_serPost.Click += new EventHandler(pnlPrintSet_sport_Click);
            this.PnlPrintSet.btnTestPrint.Click += new EventHandler(this.btnTestPrint_Click);
            // NumerClick and NumerLeave are both sent to one store method. The print line spacing
            // is therefore saved whether the user clicks the spinner or leaves the field.
            this.PnlPrintSet.ndExprintset_pagenumLines.NumerClick += new Action(ndExprintset_pagenumLines_NumerClick);
            this.PnlPrintSet.ndExprintset_pagenumLines.NumerLeave += new Action(ndExprintset_pagenumLines_NumerClick);
            this.PnlPrintSet.ndExprintset_pagenum.NumerClick += new Action(ndExprintset_pagenum_NumerClick);
            this.PnlPrintSet.ndExprintset_pagenum.NumerLeave += new Action(ndExprintset_pagenum_NumerClick);
            this.PnlPrintSet.ndExprintset_TDpagenum.NumerClick += new Action(ndExprintset_TDpagenum_NumerClick);
            this.PnlPrintSet.ndExprintset_TDpagenum.NumerLeave += new Action(ndExprintset_TDpagenum_NumerClick);
            // Keeps SelIndex and PrinterName in step with whatever list SelPrintPost or PrintList
            // has placed in the combo.
            this.PnlPrintSet.cmbPrintList.SelectedIndexChanged += new EventHandler(this.cmbPrintList_SelectedIndexChanged);
            this.PnlPrintSet.chkIsPrint.Click += new EventHandler(chkIsPrint_Click);

            // pnlPageSet raises RefreshDraw to request a redraw of the sample receipt preview.
            this.pnlPageSet.RefreshDraw += new Action(this.DrawTextPage);
            this.pnlPageSet.cmbPrintModel.SelectedIndexChanged += new EventHandler(this.cmbPrintModel_SelectedIndexChanged);
            ///事件
            this.pnlPageSet.btnBigTItile.Click += new EventHandler(this.btnBigTItile_Click);
            this.pnlPageSet.btnCutPaper.Click += new EventHandler(this.btnCutPaper_Click);
            this.pnlPageSet.ChkExPageSet_name.Click += new EventHandler(this.ChkExPageSet_name_Click);
            this.pnlPageSet.cbxTraditional.Click += new EventHandler(cbxTraditional_Click);
            this.pnlPageSet.ChkExPageSet_price.Click += new EventHandler(this.ChkExPageSet_price_Click);
            this.pnlPageSet.ChkExPageSet_qty.Click += new EventHandler(this.ChkExPageSet_qty_Click);
            this.pnlPageSet.ChkExPageSet_unit.Click += new EventHandler(this.ChkExPageSet_unit_Click);
            // The FeedLine box drives IsPrintSubNoNewLine through ChkExPageSet_subno_Click. This
            // is separate from ChkExPageSet_Subno, whose handler decides whether the item number
            // prints at all.
            this.pnlPageSet.ChkExPageSet_FeedLine.Click += new EventHandler(this.ChkExPageSet_subno_Click);
            this.pnlPageSet.chkNameIsFeedLine.Click += new EventHandler(this.ChkNameIsFeedLine_Click);
            this.pnlPageSet.ChkExPageSet_sumMoney.Click += new EventHandler(this.ChkExPageSet_sumMoney_Click);
            this.pnlPageSet.ChkExPageSet_Barcode.Click += new EventHandler(this.ChkExPageSet_Barcode_Click);
            this.pnlPageSet.ChkExPageSet_Subno.Click += new EventHandler(this.ChkExPageSet_Subno_Click);
            this.pnlPageSet.ChkExPageSet_OrgPrice.Click += new EventHandler(this.ChkExPageSet_OrgPrice_Click);
            this.pnlPageSet.ChkExPageSet_DiscountRate.Click += new EventHandler(this.ChkExPageSet_DiscountRate_Click);

            this.pnlPageSet.cbxIsPrintVipCard.Click += new EventHandler(this.cbxIsPrintVipCard_Click);
            this.pnlPageSet.cbxIsPrintPartVipNo.Click += new EventHandler(this.cbxIsPrintPartVipNo_Click);
            this.pnlPageSet.cbxIsPrintVipName.Click += new EventHandler(this.cbxIsPrintVipName_Click);
            this.pnlPageSet.cbxIsPrintVipStore.Click += new EventHandler(this.cbxIsPrintVipStore_Click);
            this.pnlPageSet.cbxIsPrintVipIntegral.Click += new EventHandler(this.cbxIsPrintVipIntegral_Click);
            this.pnlPageSet.cbxIsPrintThisVipIntegral.Click += new EventHandler(this.cbxIsPrintThisVipIntegral_Click);
            this.pnlPageSet.cbxIsPrintVipAddress.Click += new EventHandler(this.cbxIsPrintVipAddress_Click);
            this.pnlPageSet.cbxIsPrintDeskNo.Click += new EventHandler(this.cbxIsPrintDeskNo_Click);
            this.pnlPageSet.cbxIsPrintFlowNo.Click += new EventHandler(this.cbxIsPrintFlowNo_Click);
            this.pnlPageSet.cbxIsPrintSoftName.Click += new EventHandler(this.cbxIsPrintSoftName_Click);
            this.pnlPageSet.cbxIsPrintSheetNo.Click += new EventHandler(this.cbxIsPrintSheetNo_Click);
            this.pnlPageSet.cbxIsPrintYouHuiPrice.Click += new EventHandler(this.cbxIsPrintYouHuiPrice_Click);
            this.pnlPageSet.cbxIsPrintRoundAmt.Click += new EventHandler(this.cbxIsPrintRoundAmt_Click);
            this.pnlPageSet.cbxIsPrintSumQty.Click += new EventHandler(this.cbxIsPrintSumQty_Click);
            this.pnlPageSet.cbxIsPrintPayNo.Click += new EventHandler(this.cbxIsPrintPayNo_Click);
            // Page width has no limit check. Only the column-width Leave handlers compare the
            // column sum against it.
            this.pnlPageSet.ndExPageSet_pageWd.NumerClick += new Action(this.ndExPageSet_pageWd_NumerClick);
            this.pnlPageSet.ndExPageSet_pageWd.NumerLeave += new Action(this.ndExPageSet_pageWd_NumerClick);
            // For the name width, both events end in ndExPageSet_namewd_NumerLeave, because the
            // Click method only forwards to it.
            this.pnlPageSet.ndExPageSet_namewd.NumerLeave += new Action(this.ndExPageSet_namewd_NumerLeave);
            this.pnlPageSet.ndExPageSet_namewd.NumerClick += new Action(this.ndExPageSet_namewd_NumerClick);
            this.pnlPageSet.ndExPageSet_orgPriceWd.NumerClick += new Action(this.ndExPageSet_orgPriceWd_NumerClick);
            this.pnlPageSet.ndExPageSet_orgPriceWd.NumerLeave += new Action(this.ndExPageSet_orgPriceWd_NumerClick);
            this.pnlPageSet.ndExPageSet_priceWd.NumerClick += new Action(this.ndExPageSet_priceWd_NumerClick);
            this.pnlPageSet.ndExPageSet_priceWd.NumerLeave += new Action(this.ndExPageSet_priceWd_NumerLeave);
            this.pnlPageSet.ndExPageSet_qtyWd2.NumerClick += new Action(this.ndExPageSet_qtyWd_NumerClick);
            this.pnlPageSet.ndExPageSet_qtyWd2.NumerLeave += new Action(this.ndExPageSet_qtyWd_NumerLeave);
            this.pnlPageSet.ndExPageSet_sumMoneyWd.NumerClick += new Action(this.ndExPageSet_sumMoneyWd_NumerClick);
            this.pnlPageSet.ndExPageSet_sumMoneyWd.NumerLeave += new Action(this.ndExPageSet_sumMoneyWd_NumerLeave);
            // The barcode width wires its Leave method to both events directly, with no separate
            // Click method.
            this.pnlPageSet.ndExPageSet_barcodewd.NumerClick += new Action(this.ndExPageSet_barcodewd_NumerLeave);
            this.pnlPageSet.ndExPageSet_barcodewd.NumerLeave += new Action(this.ndExPageSet_barcodewd_NumerLeave);
            // The item-number width uses one method, named NumerClick, for both events. That
            // method holds the width check itself.
            this.pnlPageSet.ndExPageSet_subnowd.NumerClick += new Action(this.ndExPageSet_subnowd_NumerClick);
            this.pnlPageSet.ndExPageSet_subnowd.NumerLeave += new Action(this.ndExPageSet_subnowd_NumerClick);
            this.pnlPageSet.ChkExPageSet_Color.Click += new EventHandler(this.ChkExPageSet_Color_Click);
            this.pnlPageSet.ChkExPageSet_Size.Click += new EventHandler(this.ChkExPageSet_Size_Click);
            this.pnlPageSet.cbxIsPrintRemark.Click += new EventHandler(this.cbxIsPrintRemark_Click);
            this.pnlPageSet.cbxIsTrimZero.Click += new EventHandler(this.cbxIsTrimZero_Click);
            this.pnlPageSet.btnPrintImg.Click += new EventHandler(this.btnPrintImg_Click);
            this.pnlPageSet.cbIsPrintImage.Click += new EventHandler(this.cbIsPrintImage_Click);
            // cbIsPrintOrgAmount's click goes to cbxIsPrintOrgAmount_Click; the handler name has
            // an extra x.
            this.pnlPageSet.cbIsPrintOrgAmount.Click += new EventHandler(this.cbxIsPrintOrgAmount_Click);
            this.pnlPageSet.cbIsPrinWPrice.Click += new EventHandler(this.cbIsPrinWPrice_Click);
            this.pnlPageSet.cbIsPrinWAmount.Click += new EventHandler(this.cbIsPrinWAmount_Click);
            this.pnlPageSet.cbxIsPrintSaleman.Click += new EventHandler(this.cbxIsPrintSaleman_Click);

            this.pnlPageSet.cbxIsPrintSaleTime.Click += new EventHandler(this.cbxIsPrintSaleTime_Click);
            // The color and CM widths are stored without the page-width check that the other
            // column widths go through.
            this.pnlPageSet.ndExPageSet_ColorWidth.NumerClick += new Action(this.ndExPageSet_colorWd_NumerClick);
            this.pnlPageSet.ndExPageSet_ColorWidth.NumerLeave += new Action(this.ndExPageSet_colorWd_NumerLeave);
            this.pnlPageSet.ndExPageSet_CMWidth.NumerClick += new Action(this.ndExPageSet_cmWd_NumerClick);
            this.pnlPageSet.ndExPageSet_CMWidth.NumerLeave += new Action(this.ndExPageSet_cmWd_NumerLeave);
            this.PnlPrintSet.chkIsTDPrint.Click += new EventHandler(this.chkIsTDPrint_Click);
            this.PnlPrintSet.rbtTDPrint.Click += new EventHandler(this.rbtTDPrint_Click);
            // Stores the trimmed TD port on every keystroke. SaveConfig's RestartPrint compares it
            // with the load-time port.
            this.PnlPrintSet.txtTDPrintport.TextChanged += new EventHandler(this.txtTDPrintport_TextChanged);
            this.PnlPrintSet.btnDesignTDModel.Click += new EventHandler(this.btnDesignTDModel_Click);
            this.PnlPrintSet.btnSaveTDModel.Click += new EventHandler(this.btnSaveTDModel_Click);
            this.PnlPrintSet.btnDeleteStyle.Click += new EventHandler(this.btnDeleteTDModel_Click);


            // Selecting a TD printer or template stores its text. GetTDPrint and GetTDPrintModel
            // at the end of this method set that text after these handlers are attached.
            this.PnlPrintSet.cmbTDPrint.SelectedIndexChanged += new EventHandler(this.cmbTDPrint_SelectedIndexChanged);
            this.PnlPrintSet.cmbTDPrintModel.SelectedIndexChanged += new EventHandler(this.cmbTDPrintModel_SelectedIndexChanged);
            this.pnlWPaySet.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.pnlWPaySet.btnDownValidate.Click += new EventHandler(this.btnDownValidate_Click);
            this.pnlElebalance.btnEBDown.Click += new EventHandler(this.btnEBDown_Click);
            this.pnlElebalance.bntResetHotkey.Click += new EventHandler(this.bntResetHotkey_Click);
            // The layout page's TD setup button switches to the printer page, where the TD
            // controls live.
            this.pnlPageSet.btnTDPrintSetup.Click += new EventHandler(this.btnTDPrintSetup_Click);

            //设置对齐的坐标线条
            this.PnlPrintSet.rbtNormalPrint.Visible = PnlPrintSet.chkIsPrint.Checked;


            // One chained assignment. The four port-option panels and four divider lines are
            // visible only when normal printing is checked.
            this.PnlPrintSet.panelLine11.Visible = PnlPrintSet.panelLine10.Visible
               = PnlPrintSet.panelLine9.Visible = PnlPrintSet.panelLine8.Visible
               = PnlPrintSet.pnlPrintSet_dport.Visible = PnlPrintSet.pnlPrintSet_pport.Visible
               = PnlPrintSet.pnlPrintSet_sport.Visible = PnlPrintSet.pnlPrintSet_nport.Visible = PnlPrintSet.rbtNormalPrint.Checked;
            // Together with the matching block below, this hides pnlAddTDModel whenever exactly one print
            // mode is checked. It is shown only when both are checked. If neither is checked, its
            // designer state stands.
            if (PnlPrintSet.rbtNormalPrint.Checked)
            {
                PnlPrintSet.pnlAddTDModel.Visible = PnlPrintSet.rbtTDPrint.Checked;
            }

            // The TD copy count, template, printer name, title and two divider lines are visible
            // only when TD printing is checked. This holds even though ShowSetOpPage hides the
            // rbtTDPrint radio itself.
            this.PnlPrintSet.pnlTDPrintNum.Visible = PnlPrintSet.rbtTDPrint.Checked;
            PnlPrintSet.pnlTDPrintMode.Visible = PnlPrintSet.pnlTDPrintName.Visible = PnlPrintSet.rbtTDPrint.Checked;
            PnlPrintSet.lblTDTitle.Visible = PnlPrintSet.panelLine2.Visible = PnlPrintSet.panelLine1.Visible = PnlPrintSet.rbtTDPrint.Checked;


            if (PnlPrintSet.rbtTDPrint.Checked)
            {
                PnlPrintSet.pnlAddTDModel.Visible = PnlPrintSet.rbtNormalPrint.Checked;
            }

            // Lists the installed printers for TD printing. It selects the saved TDPrintName, or
            // the system default printer when none is saved.
            this.GetTDPrint(setupSet.setupPrintSet.TDPrintName);
            // Builds both template lists from Print\PrintTDModel and selects the saved template
            // name. If the folder has no file named default, it first copies one from the program
            // folder.
            this.GetTDPrintModel(setupSet.setupPrintSet.TDPrintModel);
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path saves: the Esc key, the return button and the window's own close. A
            // failure inside SaveConfig is logged there and does not cancel the close.
            this.SaveConfig();
        }

        /// <summary>
        /// 保存参数配置
        /// </summary>
        private void SaveConfig()
        {
            // Some values have no live handler, for example the barcode and flow-number lengths,
            // the scale checkboxes and the display offsets. These are copied from the controls
            // here, after which Config.xml is written and the result is published. An exception
            // skips every later step, so the file, SysPara.Instance and the print service may all
            // stay as they were.
            try
            {

                Log.WriteDebug("1.开始保存参数配置");
                // PrinterName takes the combo text as it stands. In serial or parallel mode that
                // text is a COMn or LPTn entry, and with no printer it is empty.
                this.setupSet.setupPrintSet.PrinterName = this.PnlPrintSet.cmbPrintList.Text;
                // The name column is forced on; ChkExPageSet_name_Click also re-checks its box
                // whenever it is clicked.
                this.setupSet.setupPrintPageSet.IsPrintname = true;
                this.setupSet.setupPrintPageSet.IsPrintQty = this.pnlPageSet.ChkExPageSet_qty.Checked;
                this.setupSet.setupPrintPageSet.IsPrintUnit = this.pnlPageSet.ChkExPageSet_unit.Checked;
                this.setupSet.setupPrintPageSet.IsPrintPrice = this.pnlPageSet.ChkExPageSet_price.Checked;
                this.setupSet.setupPrintPageSet.IsPrintSumMoney = this.pnlPageSet.ChkExPageSet_sumMoney.Checked;
                this.setupSet.setupPrintPageSet.isPrintSubno = this.pnlPageSet.ChkExPageSet_Subno.Checked;
                this.setupSet.setupPrintPageSet.IsPrintBarcode = this.pnlPageSet.ChkExPageSet_Barcode.Checked;
                this.setupSet.setupPrintPageSet.IsPrintOrgPrice = this.pnlPageSet.ChkExPageSet_OrgPrice.Checked;
                this.setupSet.setupPrintPageSet.IsPrintDiscountRate = this.pnlPageSet.ChkExPageSet_DiscountRate.Checked;

                this.setupSet.setupPrintPageSet.IsPrintYouHuiPrice = this.pnlPageSet.cbxIsPrintYouHuiPrice.Checked;
                this.setupSet.setupPrintPageSet.IsPrintRoundAmt = this.pnlPageSet.cbxIsPrintRoundAmt.Checked;
                this.setupSet.setupPrintPageSet.IsPrintSumQty = this.pnlPageSet.cbxIsPrintSumQty.Checked;
                this.setupSet.setupPrintPageSet.IsPrintPayNo = this.pnlPageSet.cbxIsPrintPayNo.Checked;

                // Widths are read from the spinners as they currently stand. A value that a Leave
                // handler rejected has already been put back in its spinner, so the stored width
                // is saved.
                this.setupSet.setupPrintPageSet.PageWidth = this.pnlPageSet.ndExPageSet_pageWd.Value;
                this.setupSet.setupPrintPageSet.IsTrimZero = this.pnlPageSet.cbxIsTrimZero.Checked;
                this.setupSet.setupPrintPageSet.NameWidth = this.pnlPageSet.ndExPageSet_namewd.Value;
                this.setupSet.setupPrintPageSet.QtyWidth = this.pnlPageSet.ndExPageSet_qtyWd2.Value;
                this.setupSet.setupPrintPageSet.PriceWidth = this.pnlPageSet.ndExPageSet_priceWd.Value;
                this.setupSet.setupPrintPageSet.SumMoneyWidth = this.pnlPageSet.ndExPageSet_sumMoneyWd.Value;

                this.setupSet.setupPrintPageSet.SumMoneyWidth = this.pnlPageSet.ndExPageSet_sumMoneyWd.Value;
                this.setupSet.setupPrintPageSet.SubnoWidth = this.pnlPageSet.ndExPageSet_subnowd.Value;
                this.setupSet.setupPrintPageSet.BarcodeWidth = this.pnlPageSet.ndExPageSet_barcodewd.Value;
                this.setupSet.setupPrintPageSet.OrgPriceWidth = this.pnlPageSet.ndExPageSet_orgPriceWd.Value;
                this.setupSet.setupPrintPageSet.IsPrintSubNoNewLine = this.pnlPageSet.ChkExPageSet_FeedLine.Checked;
                this.setupSet.setupPrintPageSet.IsPrintNameFeedLine = this.pnlPageSet.chkNameIsFeedLine.Checked;
                this.setupSet.setupPrintPageSet.IsPrintOrgAmount = this.pnlPageSet.cbIsPrintOrgAmount.Checked;
                this.setupSet.setupPrintPageSet.ColorWidth = this.pnlPageSet.ndExPageSet_ColorWidth.Value;
                this.setupSet.setupPrintPageSet.CMWidth = this.pnlPageSet.ndExPageSet_CMWidth.Value;
                // The barcode and flow-number lengths are stored only here, because their spinners
                // have no handler.
                this.setupSet.setupPrintPageSet.PrintBarcodeLen = this.pnlPageSet.ndExPageSet_barcodelen.Value;
                this.setupSet.setupPrintPageSet.PrintFlowIdLen = this.pnlPageSet.ndExPageSet_flowidlen.Value;
                this.setupSet.setupPrintPageSet.IsPrintImage = this.pnlPageSet.cbIsPrintImage.Checked;
                this.setupSet.setupPrintPageSet.PrintImgUrl = pnlPageSet.txtPrintImg.Text;

                // The three scale checkboxes reach setupSet only through this save.
                this.setupSet.SelScaleShow.IsAutoEnter = this.pnlElebalance.chkIsAutoEnter.Checked;
                this.setupSet.SelScaleShow.IsDouWeight = this.pnlElebalance.chkIsDoubleWeight.Checked;
                this.setupSet.SelScaleShow.IsConWeight = this.pnlElebalance.cbIsContinue.Checked;
                // The display offsets are parsed from the text boxes with ToIntEx, so the stored
                // value is whatever that conversion returns for the typed text.
                this.setupSet.setupOpSet.DisPaly_X = this.pnlWPaySet.TxtDis_X.Text.ToIntEx();
                this.setupSet.setupOpSet.DisPaly_Y = this.pnlWPaySet.TxtDis_Y.Text.ToIntEx();
                this.setupSet.setupOpSet.MediaPath = this.pnlWPaySet.txbMedia.Text;
                this.setupSet.setupOpSet.SelfImgUrl = this.pnlWPaySet.txtSelfImg.Text;
                this.setupSet.setupOpSet.IsShowMedia = this.pnlWPaySet.chkMedia.Checked;
                // Writes setupSet's string form to the debug log before the file is written.
                Log.WriteDebug("2.参数setupSet:" + setupSet);
                // Runs before SysPara.Instance is replaced. If the write throws, the running
                // settings keep their previous object.
                Xml.SaveConfig<SetupSet>(setupSet, "", "Config.xml");
                // From this point SysPara.Instance is the same object this form goes on editing.
                // Handler writes made after a save therefore reach the running settings at once,
                // before the next save.
                SysPara.Instance = setupSet;
                Log.WriteDebug("3.保存参数配置完成");
                // Runs last, so the service is restarted only after Config.xml holds the new port.
                RestartPrint();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 关闭参数配置窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves. The button therefore saves and returns, as
            // its text says.
            this.Close();
        }

        private void FrmSetup_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc is the only key handled, and it closes the form the same way the return button
            // does.
            switch (e.KeyCode)
            {
                case Keys.Escape: this.Close(); break;
            }
        }

        /// <summary>
        /// 显示参数设置信息
        /// </summary>
        private void ShowSetOpPage()
        {
            // Copies the general-page flags, self-image path, media folder and customer display
            // offsets from setupOpSet into pnlWPaySet. The offsets are shown as text.
            this.pnlWPaySet.chkIsUseDis.Checked = this.setupSet.setupOpSet.IsUserDis;
            this.pnlWPaySet.chkIsShowItemPic.Checked = this.setupSet.setupOpSet.IsShowItemPic;
            this.pnlWPaySet.chkIsShowItemOrg.Checked = this.setupSet.setupOpSet.IsShowItemOrg;
            this.pnlWPaySet.chkIsSelfImg.Checked = setupSet.setupOpSet.IsShowSelfImg;
            this.pnlWPaySet.txtSelfImg.Text = setupSet.setupOpSet.SelfImgUrl;
            this.pnlWPaySet.chkMedia.Checked = setupSet.setupOpSet.IsShowMedia;
            this.pnlWPaySet.txbMedia.Text = setupSet.setupOpSet.MediaPath;
            this.pnlWPaySet.TxtDis_X.Text = setupSet.setupOpSet.DisPaly_X.ToStringEx();
            this.pnlWPaySet.TxtDis_Y.Text = setupSet.setupOpSet.DisPaly_Y.ToStringEx();

            // When the customer display is off, the X/Y boxes are disabled and the item-picture,
            // original-price and media options are hidden. chkIsUseDis_Click repeats the same two
            // branches. pnlSelfImg stays hidden in both.
            if (!this.setupSet.setupOpSet.IsUserDis)
            {
                this.pnlWPaySet.TxtDis_X.Enabled = false;
                this.pnlWPaySet.TxtDis_Y.Enabled = false;
                this.pnlWPaySet.lblShowItemPic.Visible = false;
                this.pnlWPaySet.chkIsShowItemPic.Visible = false;
                this.pnlWPaySet.lblShowItemOrg.Visible = false;
                this.pnlWPaySet.chkIsShowItemOrg.Visible = false;

                this.pnlWPaySet.pnlSelfImg.Visible = false;
                this.pnlWPaySet.pnlMedia.Visible = false;
            }
            else
            {
                this.pnlWPaySet.TxtDis_X.Enabled = true;
                this.pnlWPaySet.TxtDis_Y.Enabled = true;
                this.pnlWPaySet.lblShowItemPic.Visible = true;
                this.pnlWPaySet.chkIsShowItemPic.Visible = true;
                this.pnlWPaySet.lblShowItemOrg.Visible = true;
                this.pnlWPaySet.chkIsShowItemOrg.Visible = true;

                this.pnlWPaySet.pnlSelfImg.Visible = false;
                this.pnlWPaySet.pnlMedia.Visible = true;
            }

            // PrinterMold holds the port option picked in FrmSelOption. PrintSetOption appends it
            // to the mode label in brackets.
            string PrinterMold = setupSet.setupPrintSet.PrinterMold;//受打印机类型

            
            // The general page is the one visible when the form opens, matching btnExcomm, which
            // the designer marks as checked.
            this.pnlWPaySet.Visible = true;
            // The TD radio is hidden, but its Checked state still drives the TD panel visibility
            // in AddButtonEvent.
            PnlPrintSet.rbtTDPrint.Visible = false;
            this.PnlPrintSet.ndExprintset_pagenumLines.Value = setupSet.setupPrintSet.PrintLine;
            this.PnlPrintSet.ndExprintset_pagenum.Value = setupSet.setupPrintSet.PrintNum;

            // Highlights the saved print type's label and appends the saved port option, for
            // example the serial label followed by [option].
            this.PrintSetOption(setupSet.setupPrintSet.PrintType, PrinterMold);

            // The name box is forced on, matching SaveConfig, which always stores IsPrintname as
            // true.
            this.pnlPageSet.ChkExPageSet_name.Checked = true;
            this.pnlPageSet.ChkExPageSet_qty.Checked = setupSet.setupPrintPageSet.IsPrintQty;
            this.pnlPageSet.ChkExPageSet_unit.Checked = setupSet.setupPrintPageSet.IsPrintUnit;
            this.pnlPageSet.ChkExPageSet_price.Checked = setupSet.setupPrintPageSet.IsPrintPrice;
            this.pnlPageSet.ChkExPageSet_sumMoney.Checked = setupSet.setupPrintPageSet.IsPrintSumMoney;
            this.pnlPageSet.ChkExPageSet_Subno.Checked = setupSet.setupPrintPageSet.isPrintSubno;
            this.pnlPageSet.ChkExPageSet_Barcode.Checked = setupSet.setupPrintPageSet.IsPrintBarcode;
            this.pnlPageSet.ChkExPageSet_OrgPrice.Checked = setupSet.setupPrintPageSet.IsPrintOrgPrice;
            this.pnlPageSet.ChkExPageSet_DiscountRate.Checked = setupSet.setupPrintPageSet.IsPrintDiscountRate;
            this.pnlPageSet.ndExPageSet_pageWd.Value = setupSet.setupPrintPageSet.PageWidth;
            this.pnlPageSet.ndExPageSet_namewd.Value = setupSet.setupPrintPageSet.NameWidth;
            this.pnlPageSet.ndExPageSet_qtyWd2.Value = setupSet.setupPrintPageSet.QtyWidth;
            this.pnlPageSet.ndExPageSet_priceWd.Value = setupSet.setupPrintPageSet.PriceWidth;

            this.pnlPageSet.ndExPageSet_sumMoneyWd.Value = setupSet.setupPrintPageSet.SumMoneyWidth;
            this.pnlPageSet.ndExPageSet_sumMoneyWd.Value = setupSet.setupPrintPageSet.SumMoneyWidth;
            this.pnlPageSet.ndExPageSet_subnowd.Value = setupSet.setupPrintPageSet.SubnoWidth;
            this.pnlPageSet.ndExPageSet_barcodewd.Value = setupSet.setupPrintPageSet.BarcodeWidth;
            this.pnlPageSet.ndExPageSet_orgPriceWd.Value = setupSet.setupPrintPageSet.OrgPriceWidth;
            this.pnlPageSet.ndExPageSet_ColorWidth.Value = setupSet.setupPrintPageSet.ColorWidth;
            this.pnlPageSet.ndExPageSet_CMWidth.Value = setupSet.setupPrintPageSet.CMWidth;
            this.pnlPageSet.ChkExPageSet_FeedLine.Checked = setupSet.setupPrintPageSet.IsPrintSubNoNewLine;
            this.pnlPageSet.cbxIsPrintVipCard.Checked = setupSet.setupPrintPageSet.IsPrintVipCard;
            this.pnlPageSet.cbxIsPrintPartVipNo.Checked = setupSet.setupPrintPageSet.IsPrintPartVipNo;
            this.pnlPageSet.cbxIsPrintVipName.Checked = setupSet.setupPrintPageSet.IsPrintVipName;
            this.pnlPageSet.cbxIsPrintVipStore.Checked = setupSet.setupPrintPageSet.IsPrintVipStore;
            this.pnlPageSet.cbxIsPrintVipIntegral.Checked = setupSet.setupPrintPageSet.IsPrintVipIntegral;
            this.pnlPageSet.cbxIsPrintThisVipIntegral.Checked = setupSet.setupPrintPageSet.IsPrintThisVipIntegral;
            this.pnlPageSet.cbxIsPrintVipAddress.Checked = setupSet.setupPrintPageSet.IsPrintVipAddress;
            this.pnlPageSet.cbxIsPrintDeskNo.Checked = setupSet.setupPrintPageSet.IsPrintDeskNo;
            this.pnlPageSet.cbxIsPrintFlowNo.Checked = setupSet.setupPrintPageSet.IsPrintFlowNo;
            this.pnlPageSet.cbxIsPrintYouHuiPrice.Checked = setupSet.setupPrintPageSet.IsPrintYouHuiPrice;
            this.pnlPageSet.cbxIsPrintRoundAmt.Checked = setupSet.setupPrintPageSet.IsPrintRoundAmt;
            this.pnlPageSet.cbxIsPrintSumQty.Checked = setupSet.setupPrintPageSet.IsPrintSumQty;
            this.pnlPageSet.cbxIsPrintPayNo.Checked = setupSet.setupPrintPageSet.IsPrintPayNo;
            this.pnlPageSet.cbxIsPrintSoftName.Checked = setupSet.setupPrintPageSet.IsPrintSoftName;
            this.pnlPageSet.cbxIsPrintSaleman.Checked = setupSet.setupPrintPageSet.IsPrintSaleman;
            this.pnlPageSet.cbxIsPrintSheetNo.Checked = setupSet.setupPrintPageSet.IsPrintSheetNo;
            this.pnlPageSet.ChkExPageSet_Color.Checked = setupSet.setupPrintPageSet.IsPrintColor;
            this.pnlPageSet.ChkExPageSet_Size.Checked = setupSet.setupPrintPageSet.IsPrintSize;
            this.pnlPageSet.cbxIsPrintRemark.Checked = setupSet.setupPrintPageSet.IsPrintRemark;
            this.pnlPageSet.cbxIsTrimZero.Checked = setupSet.setupPrintPageSet.IsTrimZero;
            this.pnlPageSet.cbxIsPrintSaleTime.Checked = setupSet.setupPrintPageSet.IsPrintSaleTime;
            this.pnlPageSet.cbIsPrintImage.Checked = setupSet.setupPrintPageSet.IsPrintImage;
            this.pnlPageSet.txtPrintImg.Text = setupSet.setupPrintPageSet.PrintImgUrl;
            this.pnlPageSet.chkNameIsFeedLine.Checked = setupSet.setupPrintPageSet.IsPrintNameFeedLine;
            this.pnlPageSet.cbxTraditional.Checked = setupSet.setupPrintPageSet.IsTraditional;
            this.pnlPageSet.txtCutPaper.Text = setupSet.setupPrintPageSet.CutPaperCmd;
            // The cut-paper and big-title command handlers are attached after the saved text is
            // placed. Loading therefore does not rewrite the commands in trimmed form.
            this.pnlPageSet.txtCutPaper.TextChanged += new EventHandler(this.txtCutPaper_TextChanged);
            this.pnlPageSet.txtBigTItile.Text = setupSet.setupPrintPageSet.BigTItileCmd;
            this.pnlPageSet.txtBigTItile.TextChanged += new EventHandler(this.txtBigTItile_TextChanged);
            this.pnlPageSet.cbIsPrintOrgAmount.Checked = setupSet.setupPrintPageSet.IsPrintOrgAmount;
            this.pnlPageSet.cbIsPrinWPrice.Checked = setupSet.setupPrintPageSet.IsPrintWPrice;
            this.pnlPageSet.cbIsPrinWAmount.Checked = setupSet.setupPrintPageSet.IsPrintWAmount;
            this.PnlPrintSet.chkIsPrint.Checked = this.setupSet.setupPrintSet.IsPrint;
            // If printing is on but neither mode flag was saved, the normal-print radio is checked
            // on screen only. The setupSet flags stay false until rbtNormalPrint_Click or
            // rbtTDPrint_Click runs, because SaveConfig does not copy them.
            if (setupSet.setupPrintSet.IsPrint && !setupSet.setupPrintSet.IsNormalPrint && !setupSet.setupPrintSet.IsTDPrint)
            {
                PnlPrintSet.rbtNormalPrint.Checked = true;
            }
            else
            {
                PnlPrintSet.rbtNormalPrint.Checked = setupSet.setupPrintSet.IsNormalPrint;
                PnlPrintSet.rbtTDPrint.Checked = setupSet.setupPrintSet.IsTDPrint;
            }
            // The box and the load-time copy in tdPrintPort start equal. Only an edit to the box
            // makes RestartPrint act.
            this.PnlPrintSet.txtTDPrintport.Text = setupSet.setupPrintSet.TDPrintPort;
            this.tdPrintPort = setupSet.setupPrintSet.TDPrintPort;
            // Draws the first preview from the values just placed in the page controls.
            this.DrawTextPage();
            // Hides the color, size, color-width, CM-width, desk-number and salesman rows along
            // with their divider lines. The desk-number box is unchecked on screen, but
            // setupSet.IsPrintDeskNo keeps its loaded value because SaveConfig does not copy it.
            this.pnlPageSet.pnlColor.Visible = false;
            this.pnlPageSet.pnlSize.Visible = false;
            this.pnlPageSet.pnlColorWidth.Visible = false;
            this.pnlPageSet.pnlCMWidth.Visible = false;
            this.pnlPageSet.panelLine9.Visible = pnlPageSet.pnlIsPrintDeskNo.Visible = pnlPageSet.pnlSaleMan.Visible = pnlPageSet.panelLine14.Visible
                = pnlPageSet.panelLine30.Visible = pnlPageSet.panelLine10.Visible = pnlPageSet.panelLine29.Visible = pnlPageSet.panelLine8.Visible = false;
            this.pnlPageSet.cbxIsPrintDeskNo.Checked = false;

            // Each length spinner and its label are visible only while the matching print flag is
            // on. ChkExPageSet_Barcode_Click and cbxIsPrintFlowNo_Click toggle them later.
            this.pnlPageSet.lblBarcodeLen.Visible = setupSet.setupPrintPageSet.IsPrintBarcode;
            this.pnlPageSet.ndExPageSet_barcodelen.Visible = setupSet.setupPrintPageSet.IsPrintBarcode;
            this.pnlPageSet.ndExPageSet_barcodelen.Value = setupSet.setupPrintPageSet.PrintBarcodeLen;
            this.pnlPageSet.lblFlowIdLen.Visible = setupSet.setupPrintPageSet.IsPrintFlowNo;
            this.pnlPageSet.ndExPageSet_flowidlen.Visible = setupSet.setupPrintPageSet.IsPrintFlowNo;
            this.pnlPageSet.ndExPageSet_flowidlen.Value = setupSet.setupPrintPageSet.PrintFlowIdLen;
            this.PnlPrintSet.ndExprintset_TDpagenum.Value = setupSet.setupPrintSet.TDPrintNum;

            // An empty scale name shows a placeholder label. The placeholder is not written back
            // into setupSet, because the label's TextChanged handler is attached further down.
            string sacle = setupSet.SelScaleShow.scalgeName;
            if (string.IsNullOrEmpty(sacle))
            {
                sacle = "无电子秤_none";
            }

            this.pnlElebalance.lblSelDveScale.Text = sacle;
            // The state-flag combo and its label appear only for scale names containing a fixed
            // substring. lblSelDveScale_TextChanged applies the same test after a new pick.
            if (sacle.IndexOf("力度") != -1)
            {
                this.pnlElebalance.lblFlag.Visible = this.pnlElebalance.cmbFlag.Visible = true;
            }
            else
            {
                this.pnlElebalance.lblFlag.Visible = this.pnlElebalance.cmbFlag.Visible = false;
            }
            // The continuous-weighing option appears only for two exact scale names, and only when
            // SysPara.Trade is 业务推广版.
            if ((sacle.Equals("大华ACS-A")
                || sacle.Equals("PBX-OS2系列"))
                && SysPara.Trade == PosTrade.业务推广版)
            {
                this.pnlElebalance.lblContinue.Visible = this.pnlElebalance.cbIsContinue.Visible = true;
            }
            else
            {
                this.pnlElebalance.lblContinue.Visible = this.pnlElebalance.cbIsContinue.Visible = false;
            }
            this.pnlElebalance.cmbFlag.Text = setupSet.SelScaleShow.StateFlag;
            this.pnlElebalance.cmProt.Text = setupSet.SelScaleShow.SerialPort;
            this.pnlElebalance.cmbBaudRate.Text = setupSet.SelScaleShow.BaudRate.ToStringEx();
            // An empty port shows COM1 and an empty baud rate shows 9600. These defaults are on
            // screen only; their change handlers are attached below and SaveConfig does not copy
            // them, so setupSet keeps the empty values until the user changes a combo.
            if (this.pnlElebalance.cmProt.Text == "")
            {
                this.pnlElebalance.cmProt.Text = "COM1";
            }
            if (this.pnlElebalance.cmbBaudRate.Text == "")
            {
                this.pnlElebalance.cmbBaudRate.Text = "9600";
            }
            // The digit count follows the same rule: an empty value shows 3 without storing it.
            this.pnlElebalance.cmbWeightNum.Text = setupSet.SelScaleShow.WeightNum.ToStringEx();
            if (this.pnlElebalance.cmbWeightNum.Text == "")
            {
                this.pnlElebalance.cmbWeightNum.Text = "3";
            }
            this.pnlElebalance.chkIsAutoEnter.Checked = setupSet.SelScaleShow.IsAutoEnter;
            this.pnlElebalance.chkIsDoubleWeight.Checked = setupSet.SelScaleShow.IsDouWeight;
            this.pnlElebalance.cbIsContinue.Checked = setupSet.SelScaleShow.IsConWeight;
            // The pay account and password fill their boxes before their TextChanged handlers
            // exist, so loading does not rewrite setupPayInfo.
            this.pnlWPaySet.txtWPayID.Text = this.setupSet.setupPayInfo.bwPayNo;
            this.pnlWPaySet.txtWPayPassword.Text = this.setupSet.setupPayInfo.bwPayPwd;

            //个性化设置
            this.pnlWPaySet.txtWPayID.TextChanged += new EventHandler(this.txtWPayID_TextChanged);
            this.pnlWPaySet.txtWPayPassword.TextChanged += new EventHandler(this.txtWPayPassword_TextChanged);
            this.pnlWPaySet.btnSubmitWPay.Click += new EventHandler(this.btnSubmitWPay_Click);
            // linkTagMan is fetched from the server only when it is empty. GetTagentTel stores the
            // result in setupPayInfo, so later loads reuse the saved value.
            if (string.IsNullOrEmpty(this.setupSet.setupPayInfo.linkTagMan)) this.GetTagentTel(); else pnlWPaySet.lblMoblie.Text = this.setupSet.setupPayInfo.linkTagMan;
            
            //个性化设置
            this.pnlElebalance.pnlSelScale.Click += new EventHandler(this.pnlSelScale_Click);
            // The scale panel and its label both open the scale picker.
            this.pnlElebalance.lblSelDveScale.Click += new EventHandler(this.pnlSelScale_Click);
            // Opens the scale item form with a test item, to try the scale connection.
            this.pnlElebalance.bntex9.Click += new EventHandler(this.bntex9_Click);
            
            // Refreshes the flag and continuous-weighing visibility whenever SelScaleBack puts a
            // new scale name into the label.
            this.pnlElebalance.lblSelDveScale.TextChanged += new EventHandler(this.lblSelDveScale_TextChanged);
            this.pnlElebalance.cmbFlag.TextChanged += new EventHandler(this.cmbFlag_TextChanged);
            this.pnlElebalance.cmProt.TextChanged += new EventHandler(this.cmProt_TextChanged);
            // The baud rate and digit count are stored on SelectedIndexChanged, while the port and
            // flag are stored on TextChanged.
            this.pnlElebalance.cmbBaudRate.SelectedIndexChanged += new EventHandler(this.cmbBaudRate_SelectedIndexChanged);
            this.pnlElebalance.cmbWeightNum.SelectedIndexChanged += new EventHandler(this.cmbWeightNum_SelectedIndexChanged);
        }

        /// <summary>
        /// 打印机类型
        /// </summary>
        private void PrintList()
        {
            // Lists the installed printers and selects the saved SelIndex when the list has more
            // entries than that index. Example: with three printers, SelIndex 2 picks the third
            // and SelIndex 3 leaves nothing selected. The index is a position, so it refers to
            // whichever printer currently sits there.
            try
            {
                int selprintindex = setupSet.setupPrintSet.SelIndex;//受打印机类型
                //先获取默认打印机
                System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
                string defaultname = p.PrinterSettings.PrinterName;

                this.PnlPrintSet.cmbPrintList.Items.Clear();
                foreach (var prt in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    this.PnlPrintSet.cmbPrintList.Items.Add(prt);
                }
                if (this.PnlPrintSet.cmbPrintList.Items.Count > 0 && this.PnlPrintSet.cmbPrintList.Items.Count > selprintindex)
                {
                    this.PnlPrintSet.cmbPrintList.SelectedIndex = selprintindex;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 存储打印行距
        /// </summary>
        private void ndExprintset_pagenumLines_NumerClick()
        {
            // Stores the print line spacing; it runs on both click and leave of the spinner.
            try
            {
                setupSet.setupPrintSet.PrintLine = PnlPrintSet.ndExprintset_pagenumLines.Value;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 存储打印联数事件
        /// </summary>
        private void ndExprintset_pagenum_NumerClick()
        {
            // Stores the number of receipt copies from the spinner.
            try
            {
                setupSet.setupPrintSet.PrintNum = PnlPrintSet.ndExprintset_pagenum.Value;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 存储太阳票据打印机的打印联数事件
        /// </summary>
        private void ndExprintset_TDpagenum_NumerClick()
        {
            // Stores the TD copy count; like the other spinner stores, it is wired to click and
            // leave.
            try
            {
                setupSet.setupPrintSet.TDPrintNum = PnlPrintSet.ndExprintset_TDpagenum.Value;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 改变打印机类型事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPrintList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.PnlPrintSet.cmbPrintList != null)
            {
                this.setupSet.setupPrintSet.SelIndex = this.PnlPrintSet.cmbPrintList.SelectedIndex;
                this.setupSet.setupPrintSet.PrinterName = this.PnlPrintSet.cmbPrintList.Text;
            }
        }

        /// <summary>
        /// 无打印机外设
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPrintSet_nport_Click(object sender, EventArgs e)
        {
            // Switching to no printer highlights that label and empties the combo. It also clears
            // PrinterMold, so no bracketed port option follows the label.
            this.PrintSetOption(PrintMode.无打印机外设);
            this.SelPrintPost(PrintMode.无打印机外设, 0);
            setupSet.setupPrintSet.PrintType = PrintMode.无打印机外设;
            setupSet.setupPrintSet.PrinterMold = "";
        }

        /// <summary>
        /// 打印驱动选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPrintSet_dport_Click(object sender, EventArgs e)
        {
            // Switches to the driver type. The 0 passed to SelPrintPost is not used for this type,
            // because PrintList selects from the saved SelIndex.
            this.PrintSetOption(PrintMode.打印驱动);
            this.SelPrintPost(PrintMode.打印驱动, 0);
            setupSet.setupPrintSet.PrintType = PrintMode.打印驱动;
            setupSet.setupPrintSet.PrinterMold = "";
        }

        /// <summary>
        /// 串口打印机选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPrintSet_sport_Click(object sender, EventArgs e)
        {
            // Opens the serial option list. Only a BackSelValue callback from the dialog switches
            // the mode, so closing it without a pick leaves the settings as they were.
            FrmSelOption frm = new FrmSelOption(this.seloption.Printer_serialPort);
            frm.BackSelValue += this.SelPrintSerPort;
            frm.ShowDialog();
        }

        /// <summary>
        /// 串口选项
        /// </summary>
        /// <param name="value"></param>
        private void SelPrintSerPort(string value)
        {
            // Example: picking option X turns the label into 串口打印机[X], fills COM1 to COM6 with
            // COM1 selected, and stores SelIndex 0.
            this.PrintSetOption(PrintMode.串口打印机, value);
            this.SelPrintPost(PrintMode.串口打印机, 0);
            setupSet.setupPrintSet.PrintType = PrintMode.串口打印机;
            setupSet.setupPrintSet.PrinterMold = value;
            setupSet.setupPrintSet.SelIndex = this.PnlPrintSet.cmbPrintList.SelectedIndex;
        }

        /// <summary>
        /// 并口打印机选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlPrintSet_pport_Click(object sender, EventArgs e)
        {
            // Same flow as serial: the parallel option list calls SelPrintpPort with the pick.
            FrmSelOption frm = new FrmSelOption(this.seloption.Printer_parallelport);
            frm.BackSelValue += this.SelPrintpPort;
            frm.ShowDialog();
        }

        /// <summary>
        /// 并口选项
        /// </summary>
        /// <param name="value"></param>
        private void SelPrintpPort(string value)
        {
            // Parallel fills LPT1 to LPT6 with LPT1 selected. It stores that entry's text as
            // PrinterName, while SelIndex follows through cmbPrintList_SelectedIndexChanged.
            this.PrintSetOption(PrintMode.并口打印机, value);
            this.SelPrintPost(PrintMode.并口打印机, 0);
            this.setupSet.setupPrintSet.PrintType = PrintMode.并口打印机;
            this.setupSet.setupPrintSet.PrinterMold = value;
            this.setupSet.setupPrintSet.PrinterName = this.PnlPrintSet.cmbPrintList.Text;
        }

        /// <summary>
        /// 选择打印模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbPrintModel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 品名入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_name_Click(object sender, EventArgs e)
        {
            // Forces the box back on after every click, so the name column cannot be turned off.
            this.pnlPageSet.ChkExPageSet_name.Checked = true;
        }

        /// <summary>
        /// 数量入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_qty_Click(object sender, EventArgs e)
        {
            // Each column checkbox stores its flag and then redraws the preview so the sample
            // receipt follows it.
            this.setupSet.setupPrintPageSet.IsPrintQty = this.pnlPageSet.ChkExPageSet_qty.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 单位入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_unit_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintUnit = this.pnlPageSet.ChkExPageSet_unit.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 价格入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_price_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintPrice = this.pnlPageSet.ChkExPageSet_price.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 小计入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_sumMoney_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSumMoney = this.pnlPageSet.ChkExPageSet_sumMoney.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 条码入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_Barcode_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintBarcode = this.pnlPageSet.ChkExPageSet_Barcode.Checked;
            // The barcode length spinner is shown only while barcodes print; its value is stored
            // only by SaveConfig.
            if (this.pnlPageSet.ChkExPageSet_Barcode.Checked)
            {
                this.pnlPageSet.lblBarcodeLen.Visible = true;
                this.pnlPageSet.ndExPageSet_barcodelen.Visible = true;
            }
            else
            {
                this.pnlPageSet.lblBarcodeLen.Visible = false;
                this.pnlPageSet.ndExPageSet_barcodelen.Visible = false;
            }
            this.DrawTextPage();
        }

        /// <summary>
        /// 货号入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_Subno_Click(object sender, EventArgs e)
        {
            // Stores whether the item number prints, then redraws the preview.
            this.setupSet.setupPrintPageSet.isPrintSubno = this.pnlPageSet.ChkExPageSet_Subno.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 原价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_OrgPrice_Click(object sender, EventArgs e)
        {
            // Original price and discount rate exclude each other. Checking original price
            // unchecks discount rate, and both flags are written back together. Example: discount
            // on, then original price clicked → original price true, discount false.
            if (this.pnlPageSet.ChkExPageSet_OrgPrice.Checked)
            {
                this.pnlPageSet.ChkExPageSet_DiscountRate.Checked = false;
            }
            this.setupSet.setupPrintPageSet.IsPrintOrgPrice = this.pnlPageSet.ChkExPageSet_OrgPrice.Checked;
            this.setupSet.setupPrintPageSet.IsPrintDiscountRate = this.pnlPageSet.ChkExPageSet_DiscountRate.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 折扣率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_DiscountRate_Click(object sender, EventArgs e)
        {
            // The mirror of the original-price handler: checking discount rate clears original
            // price before both flags are stored.
            if (this.pnlPageSet.ChkExPageSet_DiscountRate.Checked)
            {
                this.pnlPageSet.ChkExPageSet_OrgPrice.Checked = false;
            }
            this.setupSet.setupPrintPageSet.IsPrintOrgPrice = this.pnlPageSet.ChkExPageSet_OrgPrice.Checked;
            this.setupSet.setupPrintPageSet.IsPrintDiscountRate = this.pnlPageSet.ChkExPageSet_DiscountRate.Checked;
            this.DrawTextPage();
        }

        /// <summary>
        /// 文字转换为繁体
        /// </summary>
        /// <param name="sneder"></param>
        /// <param name="e"></param>
        private void cbxTraditional_Click(object sneder, EventArgs e)
        {
            // Stored without a redraw, because the preview does not show traditional characters.
            this.setupSet.setupPrintPageSet.IsTraditional = this.pnlPageSet.cbxTraditional.Checked;
        }

        /// <summary>
        /// 货号换行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkExPageSet_subno_Click(object sender, EventArgs e)
        {
            // DrawTextPage also copies this box into the same flag on every redraw.
            this.setupSet.setupPrintPageSet.IsPrintSubNoNewLine = this.pnlPageSet.ChkExPageSet_FeedLine.Checked;

            this.DrawTextPage();
        }

        /// <summary>
        /// 名称自动换行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChkNameIsFeedLine_Click(object sender, EventArgs e)
        {
            // Stored without a redraw; the preview does not read this flag.
            this.setupSet.setupPrintPageSet.IsPrintNameFeedLine = this.pnlPageSet.chkNameIsFeedLine.Checked;
        }

        /// <summary>
        /// 绘制文本页面
        /// </summary>
        private void DrawTextPage()
        {
            // Draws a sample receipt onto the pageStyle image from the current boxes and widths.
            // From the top it draws two header lines, a column title row, one sample item, an
            // optional original-price or discount line, then totals and footer lines. y moves down
            // by 25 after text lines and by 30 after rows, with a gap of 50 before the totals.
            try
            {
                //打印小票
                int namewd = this.pnlPageSet.ndExPageSet_namewd.Value;
                int qtywd = this.pnlPageSet.ndExPageSet_qtyWd2.Value;
                int pricewd = this.pnlPageSet.ndExPageSet_priceWd.Value;
                int sumwd = this.pnlPageSet.ndExPageSet_sumMoneyWd.Value;
                int barcodewd = this.pnlPageSet.ndExPageSet_barcodewd.Value;
                int subnowd = this.pnlPageSet.ndExPageSet_subnowd.Value;
                // Every redraw copies the feed-line box into setupSet. GetSumPageWidth depends on
                // this, since it reads the flag rather than the box.
                this.setupSet.setupPrintPageSet.IsPrintSubNoNewLine = this.pnlPageSet.ChkExPageSet_FeedLine.Checked;


                // Drawing starts 20 pixels from the left and 40 from the top of the image.
                float x = 20; float y = 40;
                string companyname = BizSystem.GetValue("1001", false);//企业名称
                string companyAddress = BizSystem.GetValue("1006", false);//企业地址
                string companyTel = BizSystem.GetValue("1002", false);//企业电话
                string remarks = BizSystem.GetValue("1003", false);//备忘信息
                string prompt = BizSystem.GetValue("1004", false);//提示信息
                string sincere = BizSystem.GetValue("1005", false);//谢谢惠顾
                // The resource image is assigned to the PictureBox, and every DrawImg call below
                // draws into that same image.
                this.pnlPageSet.picPageStyle.Image = MILELOR.Cloud.POS.ResourcesEx.Properties.Resources.pageStyle;
                Image backImage = this.pnlPageSet.picPageStyle.Image;

                DrawImg(x, y, companyname, backImage);
                y = y + 25;
                DrawImg(x, y, companyAddress, backImage);
                y = y + 25;

                string name = "品名";
                string qty = "数量";
                string price = "价格";
                string sum = "小计";
                string str = string.Empty;
                string str1 = string.Empty;
                // With units on, the quantity header becomes 数量单位, sized to the quantity column
                // width.
                if (pnlPageSet.ChkExPageSet_unit.Checked)
                {
                    qty += "单位";
                }
                // The name header is padded to a fixed 8, not to the name width spinner. Price,
                // quantity and subtotal follow in the same order as in the item row.
                str += Print.GetPrintNum(name, 8);
                if (pnlPageSet.ChkExPageSet_price.Checked)
                {
                    str += Print.GetPrintNum(price, pricewd);
                }
                if (pnlPageSet.ChkExPageSet_qty.Checked)
                {
                    str += Print.GetPrintNum(qty, qtywd);
                }
                if (pnlPageSet.ChkExPageSet_sumMoney.Checked)
                {
                    str += Print.GetPrintNum(sum, sumwd);
                }

                this.DrawImg(x, y, str, backImage);
                y = y + 30;
                //品名
                name = "阿迪达斯男士滋润日霜";
                qty = "10.00";
                price = "20.00";
                sum = "200.00";
                str = "";

                // In feed-line mode the item number, barcode and name go on a line of their own.
                // Drawing then moves down 30 and the price and quantity columns start a new row.
                // Otherwise the combined text goes through GetPrintText again with namewd, so it
                // fills the name column of the same row.
                if (setupSet.setupPrintPageSet.IsPrintSubNoNewLine)
                {
                    if (pnlPageSet.ChkExPageSet_Subno.Checked) str1 += Print.GetPrintText("000001", subnowd);
                    if (pnlPageSet.ChkExPageSet_Barcode.Checked) str1 += Print.GetPrintText("6914068012810", barcodewd);
                    str1 += Print.GetPrintText(name, namewd);
                    this.DrawImg(x, y, str1, backImage);
                    y = y + 30;
                    x = 20;
                }
                else
                {
                    if (pnlPageSet.ChkExPageSet_Subno.Checked) str1 += Print.GetPrintText("000001", subnowd);
                    if (pnlPageSet.ChkExPageSet_Barcode.Checked) str1 += Print.GetPrintText("6914068012810", barcodewd);
                    str1 += Print.GetPrintText(name, namewd);
                    str = Print.GetPrintText(str1, namewd);
                }
                if (pnlPageSet.ChkExPageSet_price.Checked)
                {
                    str += Print.GetPrintNum(price, pricewd);
                }
                // Quantity with units is drawn as the quantity followed by /瓶, within the quantity
                // width.
                if (pnlPageSet.ChkExPageSet_qty.Checked && pnlPageSet.ChkExPageSet_unit.Checked)
                {
                    str += Print.GetPrintNum(qty + "/瓶", qtywd);
                }
                else if (pnlPageSet.ChkExPageSet_qty.Checked)
                {
                    str += Print.GetPrintNum(qty, qtywd);
                }
                if (pnlPageSet.ChkExPageSet_sumMoney.Checked)
                {
                    str += Print.GetPrintNum(sum, sumwd);
                }
                this.DrawImg(x, y, str, backImage);
                // At most one extra line is drawn, because the checkbox handlers keep original
                // price and discount rate exclusive.
                if (this.pnlPageSet.ChkExPageSet_OrgPrice.Checked)
                {
                    y = y + 30;
                    x = 20;
                    DrawImg(x, y, "原价：40.00     折让：200", backImage);
                }
                else if (this.pnlPageSet.ChkExPageSet_DiscountRate.Checked)
                {
                    y = y + 30;
                    x = 20;
                    DrawImg(x, y, "原价：40.00    折扣率：50%", backImage);
                }
                // A gap of 50 separates the item block from the payment totals and footer lines.
                y = y + 50;
                DrawImg(x, y, "实收人民币：200.00", backImage);
                y = y + 25;
                DrawImg(x, y, "应收金额：200.00", backImage);
                y = y + 25;
                DrawImg(x, y, "找零：00.00", backImage);
                y = y + 25;
                DrawImg(x, y, companyTel, backImage);
                y = y + 25;
                DrawImg(x, y, remarks, backImage);
                y = y + 25;
                DrawImg(x, y, prompt, backImage);
                y = y + 25;
                DrawImg(x, y, sincere, backImage);
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 打印模板绘制
        /// </summary>
        /// <param name="backImage"></param>
        private void DrawImg(float x, float y, string text, Image backImage)
        {
            // Draws one line of text at (x, y) in a 12-point font with a dark gray brush, then
            // sets the image on the PictureBox again. Failures go to WriteDebug instead of the
            // error log. Graphics.FromImage throws for an indexed-format image, and that failure
            // would be logged only there.
            try
            {
                Font f = new Font(("宋体"), 12);
                Color color = Color.FromArgb(61, 61, 61);
                SolidBrush brush = new SolidBrush(color);
                using (f)
                using (brush)
                using (Graphics g = Graphics.FromImage(backImage))
                {
                    g.DrawString(text, f, brush, x, y);
                    g.Save();
                }
                this.pnlPageSet.picPageStyle.Image = backImage;
            }
            catch (Exception ex)
            {
                Log.WriteDebug(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 获取求和页面宽度
        /// </summary>
        /// <returns></returns>
        private int GetSumPageWidth()
        {
            // Adds up the widths of the checked columns that share the item row. Name counts only
            // when it is not on its own line; quantity, price and subtotal count when checked.
            // Example: name 16 with quantity, price and subtotal at 8 each, no feed line → 40.
            // Barcode, item-number and original-price widths are never included.
            int w = 0;
            try
            {
                int namewd = this.pnlPageSet.ndExPageSet_namewd.Value;
                int qtywd = this.pnlPageSet.ndExPageSet_qtyWd2.Value;
                int pricewd = this.pnlPageSet.ndExPageSet_priceWd.Value;
                int sumwd = this.pnlPageSet.ndExPageSet_sumMoneyWd.Value;
                // Reads the setupSet flag, not the box. DrawTextPage and ChkExPageSet_subno_Click
                // keep the two in step.
                if (!setupSet.setupPrintPageSet.IsPrintSubNoNewLine)
                {
                    if (this.pnlPageSet.ChkExPageSet_name.Checked)
                    {
                        w += namewd;
                    }
                }
                if (this.pnlPageSet.ChkExPageSet_qty.Checked)
                {
                    w += qtywd;
                }
                if (this.pnlPageSet.ChkExPageSet_price.Checked)
                {
                    w += pricewd;
                }
                if (this.pnlPageSet.ChkExPageSet_sumMoney.Checked)
                {
                    w += sumwd;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            return w;
        }

        /// <summary>
        /// 验证页面宽度
        /// </summary>
        /// <returns></returns>
        private bool ChkPageWidth()
        {
            // Returns true when the column sum is at most the page width. Example: page 40 and sum
            // 42 → false. An exception also returns false, and the callers then roll the value
            // back.
            bool b = false;
            try
            {
                int pageremnant = this.pnlPageSet.ndExPageSet_pageWd.Value;
                int sumw = this.GetSumPageWidth();
                if (sumw > pageremnant)
                {
                    b = false;
                }
                else
                {
                    b = true;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            return b;
        }

        /// <summary>
        /// 使用客显
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsUseDis_Click(object sender, EventArgs e)
        {
            // Repeats ShowSetOpPage's enable/visibility rules for the new state. pnlSelfImg stays
            // hidden either way.
            this.setupSet.setupOpSet.IsUserDis = this.pnlWPaySet.chkIsUseDis.Checked;
            if (this.setupSet.setupOpSet.IsUserDis)
            {
                this.pnlWPaySet.TxtDis_X.Enabled = true;
                this.pnlWPaySet.TxtDis_Y.Enabled = true;
                this.pnlWPaySet.lblShowItemPic.Visible = true;
                this.pnlWPaySet.chkIsShowItemPic.Visible = true;
                this.pnlWPaySet.lblShowItemOrg.Visible = true;
                this.pnlWPaySet.chkIsShowItemOrg.Visible = true;
                this.pnlWPaySet.pnlSelfImg.Visible = false;
                this.pnlWPaySet.pnlMedia.Visible = true;
            }
            else
            {
                this.pnlWPaySet.TxtDis_X.Enabled = false;
                this.pnlWPaySet.TxtDis_Y.Enabled = false;
                this.pnlWPaySet.lblShowItemPic.Visible = false;
                this.pnlWPaySet.chkIsShowItemPic.Visible = false;
                this.pnlWPaySet.lblShowItemOrg.Visible = false;
                this.pnlWPaySet.chkIsShowItemOrg.Visible = false;
                this.pnlWPaySet.pnlSelfImg.Visible = false;
                this.pnlWPaySet.pnlMedia.Visible = false;
            }
        }

        /// <summary>
        /// 显示商品图片
        /// </summary> 
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsShowItemPic_Click(object sender, EventArgs e)
        {
            this.setupSet.setupOpSet.IsShowItemPic = this.pnlWPaySet.chkIsShowItemPic.Checked;
        }

        /// <summary>
        /// 显示商品原价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsShowItemOrg_Click(object sender, EventArgs e)
        {
            this.setupSet.setupOpSet.IsShowItemOrg = this.pnlWPaySet.chkIsShowItemOrg.Checked;
        }

        /// <summary>
        /// 显示自定义图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsSelfImg_Click(object sender, EventArgs e)
        {
            this.setupSet.setupOpSet.IsShowSelfImg = this.pnlWPaySet.chkIsSelfImg.Checked;
        }

        /// <summary>
        /// 选择文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelfImg_Click(object sender, EventArgs e)
        {
            // GetSelfImg returns an empty string on cancel or failure, so the path box is cleared
            // in those cases too.
            this.pnlWPaySet.txtSelfImg.Text = this.GetSelfImg();
        }

        /// <summary>
        /// 播放视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkMedia_Click(object sender, EventArgs e)
        {
            this.setupSet.setupOpSet.IsShowMedia = this.pnlWPaySet.chkMedia.Checked;
        }

        /// <summary>
        /// Puts the chosen media folder into the box without checking the dialog result. A new
        /// dialog that is cancelled leaves SelectedPath empty, which clears the box. SaveConfig
        /// stores this text as MediaPath.
        /// </summary>
        private void btnMedia_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                dialog.ShowDialog();
                this.pnlWPaySet.txbMedia.Text = dialog.SelectedPath;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取自定义界面图片
        /// </summary>
        /// <returns></returns>
        private string GetSelfImg()
        {
            // Copies the chosen image into <startup>\file\Images\<softid>\SelfImg and returns the
            // path relative to the startup folder. A file with the same name is overwritten. The
            // relative path is what reaches SelfImgUrl through the text box.
            string relativeImgPath = "";
            try
            {
                if (this.pnlWPaySet.openFileDia.ShowDialog() == DialogResult.OK)
                {
                    string filepath = this.pnlWPaySet.openFileDia.FileName;
                    string basePath = Application.StartupPath;
                    string fileName = string.Empty;
                    string tarPath = string.Empty;
                    string serverPath = string.Empty;
                    string relativeDir = Path.Combine("file", "Images", SysPara.softid.ToStringEx(), "SelfImg");
                    serverPath = Path.Combine(basePath, relativeDir);
                    if (!Directory.Exists(serverPath))
                    {
                        Directory.CreateDirectory(serverPath);
                    }
                    fileName = Path.GetFileName(filepath);
                    tarPath = Path.Combine(serverPath, fileName);
                    File.Copy(filepath, tarPath, true);
                    relativeImgPath = Path.Combine(relativeDir, fileName);
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            return relativeImgPath;
        }

        /// <summary>
        /// 电子秤选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlSelScale_Click(object sender, EventArgs e)
        {
            // Opens the scale option list; a pick comes back through SelScaleBack.
            FrmSelOption frm = new FrmSelOption(seloption.DveScale);
            frm.BackSelValue += new Action<string>(SelScaleBack);
            frm.ShowDialog();
        }

        /// <summary>
        /// 电子秤选项返回方法
        /// </summary>
        /// <param name="selDev"></param>
        private void SelScaleBack(string selDev)
        {
            // Setting the label first runs lblSelDveScale_TextChanged, which updates the flag and
            // continuous-weighing visibility before the name is stored.
            this.pnlElebalance.lblSelDveScale.Text = selDev;
            this.setupSet.SelScaleShow.scalgeName = selDev;
        }

        private void lblSelDveScale_TextChanged(object sender, EventArgs e)
        {
            // The same two tests as in ShowSetOpPage, applied to the label's new text.
            string Dev = this.pnlElebalance.lblSelDveScale.Text;
            if (Dev.IndexOf("力度") != -1)
            {
                this.pnlElebalance.lblFlag.Visible = this.pnlElebalance.cmbFlag.Visible = true;
            }
            else
            {
                this.pnlElebalance.lblFlag.Visible = this.pnlElebalance.cmbFlag.Visible = false;
            }
            if ((Dev.Equals("大华ACS-A") || Dev.Equals("PBX-OS2系列")) && SysPara.Trade == PosTrade.业务推广版)
            {
                this.pnlElebalance.lblContinue.Visible = this.pnlElebalance.cbIsContinue.Visible = true;
            }
            else
            {
                this.pnlElebalance.lblContinue.Visible = this.pnlElebalance.cbIsContinue.Visible = false;
            }
        }

        /// <summary>
        /// 电子秤连接端口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmProt_TextChanged(object sender, EventArgs e)
        {
            // Stores the port text on each change; SaveConfig does not re-read this combo.
            this.setupSet.SelScaleShow.SerialPort = this.pnlElebalance.cmProt.Text;
        }

        /// <summary>
        /// 选择状态位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbFlag_TextChanged(object sender, EventArgs e)
        {
            this.setupSet.SelScaleShow.StateFlag = this.pnlElebalance.cmbFlag.Text;
        }

        /// <summary>
        /// 选择秤波特率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // BaudRate is stored as the combo's text; ShowSetOpPage shows it through ToStringEx.
            this.setupSet.SelScaleShow.BaudRate = this.pnlElebalance.cmbBaudRate.Text;
        }

        /// <summary>
        /// 选择位数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbWeightNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setupSet.SelScaleShow.WeightNum = this.pnlElebalance.cmbWeightNum.Text;
        }

        /// <summary>
        /// 隐藏主面板
        /// </summary>
        private void HidePnlMain()
        {
            // Hides all four pages. Each navigation handler then docks one page to Fill and shows
            // it, so exactly one page is visible after a click.
            this.pnlPageSet.Visible = false;
            this.PnlPrintSet.Visible = false;
            this.pnlWPaySet.Visible = false;
            this.pnlElebalance.Visible = false;
        }

        /// <summary>
        /// 打开模块化配置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcomm_Click(object sender, EventArgs e)
        {
            // Shows the general page; the other navigation handlers follow the same hide, dock and
            // show steps.
            this.HidePnlMain();
            this.pnlWPaySet.Dock = DockStyle.Fill;
            this.pnlWPaySet.Visible = true;
        }

        /// <summary>
        /// 打开小票配置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntPrintSet_Click(object sender, EventArgs e)
        {
            this.HidePnlMain();
            this.PnlPrintSet.Dock = DockStyle.Fill;
            this.PnlPrintSet.Visible = true;
        }

        /// <summary>
        /// 打开打印界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntPrintPage_Click(object sender, EventArgs e)
        {
            this.HidePnlMain();
            this.pnlPageSet.Dock = DockStyle.Fill;
            this.pnlPageSet.Visible = true;
        }


        /// <summary>
        /// 切换选项Title
        /// </summary>
        /// <param name="option"></param>
        private void PrintSetOption(PrintMode option, string strvalue = "")
        {
            try
            {
                // Resets all four mode labels to their base text in light gray, then colors the
                // chosen mode's label green. A non-empty strvalue is appended in brackets. An
                // unmatched mode leaves every label plain.
                Label lbl = null;
                this.PnlPrintSet.lblPrintSet_serPost.Text = "串口打印机";
                this.PnlPrintSet.lblPrintSet_drivePost.Text = "USB驱动打印机、网络打印机";
                this.PnlPrintSet.lblPrintSet_nPost.Text = "无打印机";
                this.PnlPrintSet.lblPrintSet_parallelport.Text = "并口打印机";
                PnlPrintSet.lblPrintSet_serPost.ForeColor = Color.FromArgb(240, 240, 240);
                PnlPrintSet.lblPrintSet_drivePost.ForeColor = Color.FromArgb(240, 240, 240);
                PnlPrintSet.lblPrintSet_nPost.ForeColor = Color.FromArgb(240, 240, 240);
                this.PnlPrintSet.lblPrintSet_parallelport.ForeColor = Color.FromArgb(240, 240, 240);
                switch (option)
                {
                    case PrintMode.串口打印机:
                        {
                            PnlPrintSet.lblPrintSet_serPost.ForeColor = Color.FromArgb(168, 202, 2);
                            lbl = PnlPrintSet.lblPrintSet_serPost;
                        }
                        break;
                    case PrintMode.打印驱动:
                        {
                            PnlPrintSet.lblPrintSet_drivePost.ForeColor = Color.FromArgb(168, 202, 2);
                            lbl = PnlPrintSet.lblPrintSet_drivePost;
                        }
                        break;
                    case PrintMode.无打印机外设:
                        {
                            PnlPrintSet.lblPrintSet_nPost.ForeColor = Color.FromArgb(168, 202, 2);
                            lbl = PnlPrintSet.lblPrintSet_nPost;
                        }
                        break;
                    case PrintMode.并口打印机:
                        {
                            PnlPrintSet.lblPrintSet_parallelport.ForeColor = Color.FromArgb(168, 202, 2);
                            lbl = PnlPrintSet.lblPrintSet_parallelport;
                        }
                        break;
                }
                if (lbl != null && !string.IsNullOrEmpty(strvalue))
                {
                    lbl.Text = lbl.Text + "[" + strvalue + "]";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 根据不同的打印机类型,显示不同的数据
        /// </summary>
        /// <param name="option"></param>
        private void SelPrintPost(PrintMode option, int selIndex)
        {
            // Empties the list and its text before refilling, so no entry from the previous mode
            // remains. For no printer the list stays empty.
            PnlPrintSet.cmbPrintList.Items.Clear();
            this.PnlPrintSet.cmbPrintList.Text = "";
            switch (option)
            {
                case PrintMode.无打印机外设:
                    {

                    }
                    break;
                case PrintMode.打印驱动:
                    {
                        this.PrintList();
                    }
                    break;
                case PrintMode.并口打印机:
                    {
                        // Parallel and serial both offer six fixed ports. selIndex must be between
                        // -1 and 5, because setting SelectedIndex outside that range throws.
                        for (int i = 1; i <= 6; i++)
                        {
                            this.PnlPrintSet.cmbPrintList.Items.Add("LPT" + i);
                        }
                        this.PnlPrintSet.cmbPrintList.SelectedIndex = selIndex;
                    }
                    break;
                case PrintMode.串口打印机:
                    {
                        for (int i = 1; i <= 6; i++)
                        {
                            this.PnlPrintSet.cmbPrintList.Items.Add("COM" + i);
                        }
                        this.PnlPrintSet.cmbPrintList.SelectedIndex = selIndex;
                    }
                    break;
            }
        }

        /// <summary>
        /// 页面宽度
        /// </summary>
        private void ndExPageSet_pageWd_NumerClick()
        {
            // Stores the page width and redraws. A smaller page width is accepted here even if the
            // columns then exceed it.
            try
            {
                this.setupSet.setupPrintPageSet.PageWidth = this.pnlPageSet.ndExPageSet_pageWd.Value;
                this.DrawTextPage();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 名称宽度
        /// </summary>
        private void ndExPageSet_namewd_NumerLeave()
        {
            try
            {
                // Rejects a negative name width, or one that makes the checked columns exceed the
                // page width. The spinner returns to the stored NameWidth and takes focus.
                // Example: page 40, other columns 8 each, name raised from 16 to 20 → 44 > 40, so
                // it goes back to 16.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_namewd.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_namewd.Value = setupSet.setupPrintPageSet.NameWidth;
                    this.pnlPageSet.ndExPageSet_namewd.SetFocus();
                }
                else
                {
                    // Accepted values are redrawn first and then stored, so a redraw failure,
                    // which is logged inside DrawTextPage, does not block storing.
                    DrawTextPage();
                    this.setupSet.setupPrintPageSet.NameWidth = this.pnlPageSet.ndExPageSet_namewd.Value;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 数量宽度
        /// </summary>
        private void ndExPageSet_qtyWd_NumerLeave()
        {
            try
            {
                // Same check and rollback as for the name width, using the stored QtyWidth.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_qtyWd2.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_qtyWd2.Value = setupSet.setupPrintPageSet.QtyWidth;
                    this.pnlPageSet.ndExPageSet_qtyWd2.SetFocus();
                }
                else
                {
                    this.DrawTextPage();
                    this.setupSet.setupPrintPageSet.QtyWidth = this.pnlPageSet.ndExPageSet_qtyWd2.Value;

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 原价宽度
        /// </summary>
        private void ndExPageSet_orgPriceWd_NumerLeave()
        {
            try
            {
                // The column sum does not include the original-price width, so here only the
                // negative test depends on this spinner's own value.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_orgPriceWd.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_orgPriceWd.Value = setupSet.setupPrintPageSet.OrgPriceWidth;
                    this.pnlPageSet.ndExPageSet_orgPriceWd.SetFocus();
                }
                else
                {
                    this.DrawTextPage();
                    this.setupSet.setupPrintPageSet.OrgPriceWidth = this.pnlPageSet.ndExPageSet_orgPriceWd.Value;

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 价格宽度
        /// </summary>
        private void ndExPageSet_priceWd_NumerLeave()
        {
            try
            {
                // Price width: checked against the page width and rolled back to the stored
                // PriceWidth when rejected.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_priceWd.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_priceWd.Value = setupSet.setupPrintPageSet.PriceWidth;
                    this.pnlPageSet.ndExPageSet_priceWd.SetFocus();
                }
                else
                {
                    this.DrawTextPage();
                    this.setupSet.setupPrintPageSet.PriceWidth = this.pnlPageSet.ndExPageSet_priceWd.Value;

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 小计宽度
        /// </summary>
        private void ndExPageSet_sumMoneyWd_NumerLeave()
        {
            try
            {
                // Subtotal width: same rule, rolling back to SumMoneyWidth.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_sumMoneyWd.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_sumMoneyWd.Value = setupSet.setupPrintPageSet.SumMoneyWidth;
                    this.pnlPageSet.ndExPageSet_sumMoneyWd.SetFocus();
                }
                else
                {
                    this.DrawTextPage();
                    this.setupSet.setupPrintPageSet.SumMoneyWidth = this.pnlPageSet.ndExPageSet_sumMoneyWd.Value;

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 条码宽度
        /// </summary>
        private void ndExPageSet_barcodewd_NumerLeave()
        {
            try
            {
                // The barcode width is not part of the sum either. Only a negative value, or
                // columns that already exceed the page, cause a rollback.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_barcodewd.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_barcodewd.Value = setupSet.setupPrintPageSet.BarcodeWidth;
                    this.pnlPageSet.ndExPageSet_barcodewd.SetFocus();
                }
                else
                {
                    this.DrawTextPage();
                    this.setupSet.setupPrintPageSet.BarcodeWidth = this.pnlPageSet.ndExPageSet_barcodewd.Value;

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 货号宽度
        /// </summary>
        private void ndExPageSet_subnowd_NumerClick()
        {
            try
            {
                // The item-number width follows the same rule as the barcode width, because the
                // sum leaves it out.
                if (!this.ChkPageWidth() || this.pnlPageSet.ndExPageSet_subnowd.Value < 0)
                {
                    this.pnlPageSet.ndExPageSet_subnowd.Value = setupSet.setupPrintPageSet.SubnoWidth;
                    this.pnlPageSet.ndExPageSet_subnowd.SetFocus();
                }
                else
                {
                    this.DrawTextPage();
                    this.setupSet.setupPrintPageSet.SubnoWidth = this.pnlPageSet.ndExPageSet_subnowd.Value;

                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// The Click forwarders send clicks through the same check and rollback as leaving the
        /// field.
        /// </summary>
        private void ndExPageSet_namewd_NumerClick()
        {
            this.ndExPageSet_namewd_NumerLeave();
        }

        private void ndExPageSet_qtyWd_NumerClick()
        {
            this.ndExPageSet_qtyWd_NumerLeave();
        }

        private void ndExPageSet_priceWd_NumerClick()
        {
            this.ndExPageSet_priceWd_NumerLeave();
        }

        private void ndExPageSet_orgPriceWd_NumerClick()
        {
            this.ndExPageSet_orgPriceWd_NumerLeave();
        }

        private void ndExPageSet_sumMoneyWd_NumerClick()
        {
            this.ndExPageSet_sumMoneyWd_NumerLeave();
        }

        /// <summary>
        /// The cut-paper and big-title commands are stored trimmed on every keystroke.
        /// </summary>
        private void txtCutPaper_TextChanged(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.CutPaperCmd = this.pnlPageSet.txtCutPaper.Text.Trim();
        }

        private void txtBigTItile_TextChanged(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.BigTItileCmd = this.pnlPageSet.txtBigTItile.Text.Trim();
        }

        private void btnCutPaper_Click(object sender, EventArgs e)
        {
            // Opens the on-screen keyboard aimed at the cut-paper command box.
            MILELOR.Cloud.POS.ControlEx.ShowKeyBorard.ShowKeyborad(this, this.pnlPageSet.txtCutPaper);
        }

        private void btnBigTItile_Click(object sender, EventArgs e)
        {
            MILELOR.Cloud.POS.ControlEx.ShowKeyBorard.ShowKeyborad(this, this.pnlPageSet.txtBigTItile);
        }

        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            // Saves first, so Config.xml and SysPara.Instance hold the values on screen before the
            // test print.
            SaveConfig();
            try
            {
                StringBuilder sText = new StringBuilder();
                sText.Append("0123456798 \n");
                sText.Append("abcdefg \n");
                sText.Append("hijklmn \n");
                sText.Append("opqrstuvwxyz \n");
                sText.Append("打印结束 \n");
                string errMsg = string.Empty;
                // The wait form is shown modally at the end of the method and closed by whichever
                // of the two workers finishes first.
                FrmWait frmWait = new FrmWait("加载中，请稍等...");

                bool finish = false;
                bool print = false;
                // The print thread closes the wait form, sets finish, and then shows the result
                // with this form as owner. A failure message includes errMsg as filled by
                // Printer.Print.
                Thread thd = new Thread(() =>
                {
                    if (!Printer.Print("示例打印测试", sText.ToStringEx(), null, ref errMsg, false, null))
                    {
                        CloseWait(frmWait);
                        finish = true;
                        MessageBoxEx.Show(this, "打印失败，失败原因：" + errMsg);
                    }
                    else
                    {
                        CloseWait(frmWait);
                        finish = true;
                        MessageBoxEx.Show(this, "打印成功");
                        print = true;
                    }
                });
                // The watchdog polls once a second until finish is set. ts.Seconds is the 0–59
                // seconds component, so with these polls the timeout first fires about six seconds
                // in. On timeout it shows a message, aborts the print thread and closes the wait
                // form.
                Task.Factory.StartNew((() =>
                {
                    DateTime openTime = DateTime.Now;
                    while (true)
                    {
                        if (finish)
                        {
                            break;
                        }
                        TimeSpan ts = DateTime.Now - openTime;
                        if (ts.Seconds > 5 && !print)
                        {
                            // The task runs off the UI thread, so the timeout branch is normally
                            // marshalled through Invoke.
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new ThreadStart(delegate ()
                                {
                                    MessageBoxEx.Show(this, "打印超时，请检查打印机设置");
                                    if (thd != null)
                                    {
                                        // On .NET Framework, Abort raises ThreadAbortException
                                        // inside the print thread wherever it is running.
                                        thd.Abort();
                                    }
                                    finish = true;
                                    CloseWait(frmWait);
                                }));
                            }
                            else
                            {
                                MessageBoxEx.Show(this, "打印超时，请检查打印机设置");
                                if (thd != null)
                                {
                                    thd.Abort();
                                }
                                finish = true;
                                CloseWait(frmWait);
                            }
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                }));
                // A background thread does not keep the process alive if the application exits
                // while printing.
                thd.IsBackground = true;
                thd.Start();
                // This blocks until CloseWait closes the wait form from the print thread or the
                // timeout task.
                frmWait.ShowDialog();

            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        private void CloseWait(Form frm)
        {
            // Closes frm on the UI thread. Invoke blocks the calling worker until the close has
            // run.
            this.Invoke(new ThreadStart(delegate ()
            {
                frm.Close();
            }));
        }

        private void textBoxEx1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int key = e.KeyChar;
            // Accepts only the digits 0–9 (codes 48–57) and backspace (8); any other key is
            // swallowed.
            if (!((key >= 48 && key <= 57) || key == 8))
            {
                e.Handled = true;
            }
        }

        private void KillPro(string proname)
        {
            try
            {
                // Kills every process whose ProcessName, which has no .exe extension, exactly
                // equals proname, and waits for each to exit. An exception ends the loop, so later
                // matches are left running. The one-second pause follows only a loop that
                // completed.
                Process[] processes = Process.GetProcesses();
                foreach (Process p in processes)
                {
                    if (p.ProcessName == proname)
                    {
                        p.Kill();//结束进程
                        p.WaitForExit(); //等待这个进程被关闭掉
                    }
                }
                Thread.Sleep(1000);
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        private void bntex9_Click(object sender, EventArgs e)
        {

            // A test item with price 1 is passed to the scale item form, together with the
            // arguments 2 and 0.
            bi_item item = new bi_item();
            item.item_name = "测试商品";
            item.sale_prc = 1;
            FrmScaleItem frm = new FrmScaleItem(item, 2, 0);
            frm.ShowDialog();
        }

        private void btnPrintImg_Click(object sender, EventArgs e)
        {
            this.pnlPageSet.txtPrintImg.Text = this.GetPrintImg();
        }

        /// <summary>
        /// 获取小票打印图片
        /// </summary>
        /// <returns></returns>
        private string GetPrintImg()
        {
            // Same copy scheme as GetSelfImg, but into the PrintImg folder. SaveConfig stores the
            // returned relative path as PrintImgUrl.
            string relativeImgPath = "";
            try
            {
                if (this.pnlPageSet.openImgDia.ShowDialog() == DialogResult.OK)
                {
                    string filepath = this.pnlPageSet.openImgDia.FileName;
                    string basePath = Application.StartupPath;
                    string fileName = string.Empty;
                    string tarPath = string.Empty;
                    string serverPath = string.Empty;
                    string relativeDir = Path.Combine("file", "Images", SysPara.softid.ToStringEx(), "PrintImg");
                    serverPath = Path.Combine(basePath, relativeDir);
                    if (!Directory.Exists(serverPath))
                    {
                        Directory.CreateDirectory(serverPath);
                    }
                    fileName = Path.GetFileName(filepath);
                    tarPath = Path.Combine(serverPath, fileName);
                    File.Copy(filepath, tarPath, true);
                    relativeImgPath = Path.Combine(relativeDir, fileName);
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            return relativeImgPath;
        }

        private void btnEBDown_Click(object sender, EventArgs e)
        {
            // Copies the dialog's scale name and IP whatever way it was closed.
            FrmEbDown frm = new FrmEbDown();
            frm.ShowDialog();
            this.setupSet.SelScaleShow.scalgeEBDownName = frm.scalgeEBDownName;
            this.setupSet.SelScaleShow.ip = frm.ip;
            // The scale-item form sends to the scale in SysPara.Instance, so the pick applies at once.
            SysPara.Instance.SelScaleShow = this.setupSet.SelScaleShow;
        }

        /// <summary>
        /// chkIsPrint点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsPrint_Click(object sender, EventArgs e)
        {
            // Stores the print switch and shows the normal-print radio only while printing is on.
            // The port panels keep their current visibility.
            this.setupSet.setupPrintSet.IsPrint = PnlPrintSet.chkIsPrint.Checked;
            PnlPrintSet.rbtNormalPrint.Visible = PnlPrintSet.chkIsPrint.Checked;
        }


        /// <summary>
        /// 普通打印或太阳票打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtNormalPrint_Click(object sender, EventArgs e)
        {
            // Writes both mode flags from the radios. This click and rbtTDPrint_Click are the only
            // places those flags change after loading.
            this.setupSet.setupPrintSet.IsNormalPrint = PnlPrintSet.rbtNormalPrint.Checked;
            this.setupSet.setupPrintSet.IsTDPrint = PnlPrintSet.rbtTDPrint.Checked;
        }

        /// <summary>
        /// 重置热键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bntResetHotkey_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls DelHotKey with 0, then tells the user to reopen the scale download window.
                bizHotkey.DelHotKey(0);
                MessageBoxEx.Show(this, "热键重置成功,请重新打开下发电子秤界面！");
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// The member-related boxes from here on are stored only as they are clicked. SaveConfig
        /// does not re-read them.
        /// </summary>
        public void cbxIsPrintVipCard_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintVipCard = this.pnlPageSet.cbxIsPrintVipCard.Checked;
        }

        public void cbxIsPrintPartVipNo_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintPartVipNo = this.pnlPageSet.cbxIsPrintPartVipNo.Checked;
        }

        public void cbxIsPrintVipName_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintVipName = this.pnlPageSet.cbxIsPrintVipName.Checked;
        }

        public void cbxIsPrintVipStore_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintVipStore = this.pnlPageSet.cbxIsPrintVipStore.Checked;
        }

        public void cbxIsPrintVipIntegral_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintVipIntegral = this.pnlPageSet.cbxIsPrintVipIntegral.Checked;
        }

        public void cbxIsPrintThisVipIntegral_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintThisVipIntegral = this.pnlPageSet.cbxIsPrintThisVipIntegral.Checked;
        }

        public void cbxIsPrintVipAddress_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintVipAddress = this.pnlPageSet.cbxIsPrintVipAddress.Checked;
        }

        public void cbxIsPrintDeskNo_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintDeskNo = this.pnlPageSet.cbxIsPrintDeskNo.Checked;
        }

        public void cbxIsPrintFlowNo_Click(object sender, EventArgs e)
        {
            // The flow-number length spinner follows this box; its value is stored only by
            // SaveConfig.
            this.setupSet.setupPrintPageSet.IsPrintFlowNo = this.pnlPageSet.cbxIsPrintFlowNo.Checked;
            if (this.pnlPageSet.cbxIsPrintFlowNo.Checked)
            {
                this.pnlPageSet.lblFlowIdLen.Visible = true;
                this.pnlPageSet.ndExPageSet_flowidlen.Visible = true;
            }
            else
            {
                this.pnlPageSet.lblFlowIdLen.Visible = false;
                this.pnlPageSet.ndExPageSet_flowidlen.Visible = false;
            }
        }

        public void cbxIsPrintSoftName_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSoftName = this.pnlPageSet.cbxIsPrintSoftName.Checked;
        }

        public void cbxIsPrintSheetNo_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSheetNo = this.pnlPageSet.cbxIsPrintSheetNo.Checked;
        }

        public void cbxIsPrintRemark_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintRemark = this.pnlPageSet.cbxIsPrintRemark.Checked;
        }

        /// <summary>
        /// The 优惠, rounding, total-quantity and pay-number flags are stored here and copied again
        /// in SaveConfig.
        /// </summary>
        public void cbxIsPrintYouHuiPrice_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintYouHuiPrice = this.pnlPageSet.cbxIsPrintYouHuiPrice.Checked;
        }

        public void cbxIsPrintRoundAmt_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintRoundAmt = this.pnlPageSet.cbxIsPrintRoundAmt.Checked;
        }

        public void cbxIsPrintSumQty_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSumQty = this.pnlPageSet.cbxIsPrintSumQty.Checked;
        }

        public void cbxIsPrintPayNo_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintPayNo = this.pnlPageSet.cbxIsPrintPayNo.Checked;
        }
        public void cbxIsTrimZero_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsTrimZero = this.pnlPageSet.cbxIsTrimZero.Checked;
        }

        public void cbIsPrintImage_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintImage = this.pnlPageSet.cbIsPrintImage.Checked;
        }

        /// <summary>
        /// 是否开启太阳票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkIsTDPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 是否开启太阳票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtTDPrint_Click(object sender, EventArgs e)
        {
            // Choosing TD printing also launches the print service.
            this.setupSet.setupPrintSet.IsTDPrint = this.PnlPrintSet.rbtTDPrint.Checked;
            this.setupSet.setupPrintSet.IsNormalPrint = this.PnlPrintSet.rbtNormalPrint.Checked;
            StartPrint();
        }

        private void txtTDPrintport_TextChanged(object sender, EventArgs e)
        {
            // Stored trimmed; btnDesignTDModel_Click reads the box itself rather than this stored
            // value.
            this.setupSet.setupPrintSet.TDPrintPort = this.PnlPrintSet.txtTDPrintport.Text.Trim();
        }

        /// <summary>
        /// 开启打印
        /// </summary>
        private void StartPrint()
        {
            // Starts the service executable in the Print folder next to the program, if the file
            // exists. It does not check whether the service is already running.
            string strFilePath = string.Empty;
            try
            {
                strFilePath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Print", "bwWebDriveSrv.exe");
                if (File.Exists(strFilePath)) Process.Start(strFilePath);
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 重新启动打印
        /// </summary>
        private void RestartPrint()
        {
            // Compares the port now in setupSet with the one shown at load. When they differ, it
            // kills the service by process name, writes the port to SrvPort in the INI's Option
            // section, and starts the service again. Example: loaded 8000, box changed to 8001 →
            // restart on 8001.
            string port = this.setupSet.setupPrintSet.TDPrintPort;
            try
            {
                if (this.tdPrintPort != port)
                {
                    this.KillPro("bwWebDriveSrv");
                    IniFile ini = new IniFile(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Print", "bwWebDriveSrv.INI"));
                    ini.IniWriteValue("Option", "SrvPort", port);
                    StartPrint();
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 设计太阳票模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDesignTDModel_Click(object sender, EventArgs e)
        {
            try
            {
                // The template named default cannot be designed, and an empty name is refused.
                string tempName = PnlPrintSet.cmbTDPrintModel.Text;
                if (tempName == "default")
                {
                    MessageBoxEx.Show("默认模板样式(default)不能设计！");
                    return;
                }
                if (string.IsNullOrWhiteSpace(tempName))
                {
                    MessageBoxEx.Show("请选择样式！");
                    return;
                }
                // The form drops TopMost and hides so the designer can take the screen. The
                // finally block shows it again as soon as the request thread starts, not when the
                // design finishes.
                this.TopMost = false;
                // StartPrint makes sure the service is running. RestartPrint then acts only if the
                // port changed since the form loaded.
                StartPrint();
                RestartPrint();
                this.Hide();
                string path = Path.GetDirectoryName(Application.ExecutablePath);//当前文件目录
                string printModelPath = Path.Combine(path, "Print", "PrintTDModel");
                if (!Directory.Exists(printModelPath))
                {
                    Directory.CreateDirectory(printModelPath);
                }
                var contentValue = string.Empty;
                // Only the first line of an existing template file is sent as its content. A new
                // name sends empty content.
                string tempPath = Path.Combine(printModelPath, tempName);
                if (File.Exists(tempPath))
                {
                    StreamReader sr = File.OpenText(tempPath);
                    contentValue = sr.ReadLine();
                    sr.Close();
                }
                //提交地址
                string port = this.PnlPrintSet.txtTDPrintport.Text.Trim();
                // Posts to the local machine on the port in the box, which may differ from the
                // port last saved.
                string strUrl = "http://127.0.0.1:" + port + "/";

                string printer = this.PnlPrintSet.cmbTDPrint.Text;//打印机名称 
                StringBuilder param = new StringBuilder();
                param.Append(@"<?xml version=""1.0"" encoding=""UTF-8""?>");
                param.Append("<bwWebDriveSrv>");
                param.AppendFormat(@"<WebCommand SendDateTime=""{0}"" Note="""" FromUrl="""" Guid="""">", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                param.Append("<CmmdInfo CmmdType=\"19\" PageNums=\"1\">");
                param.Append("<CmmdTxt>");
                param.AppendFormat("<CDATAText>{0}</CDATAText>", contentValue);
                // The Dataset carries PrintType 2 and the TD printer chosen in cmbTDPrint.
                param.AppendFormat("<Dataset PrintType='{0}' Printer='{1}'>", 2, printer);
                string tableSet = "Business";
                // Picks the field-description set by trade: Food, Clothing or SelfService, with
                // Business otherwise.
                switch (SysPara.Trade)
                {
                    case PosTrade.业务推广版:
                        tableSet = "Business";
                        break;
                    case PosTrade.生鲜果蔬版:
                        tableSet = "Food";
                        break;
                    case PosTrade.服装百货版:
                        tableSet = "Clothing";
                        break;
                    case PosTrade.自助收银版:
                        tableSet = "SelfService";
                        break;
                    default:
                        tableSet = "Business";
                        break;
                }
                //测试参数
                BizCommon bizCommon = new BizCommon();//公共业务类
                try
                {
                    DataTable dt = bizCommon.GetTabFieldDesc(tableSet);
                    // Groups the description rows by table_name. Each table then gets a Fields
                    // block built from field_name, field_desc and data_type.
                    var q = from t in dt.AsEnumerable()
                            group t by new { tableName = t.Field<string>("table_name") }
                                into m
                                select new { m.Key.tableName };
                    foreach (var tableItem in q)
                    {
                        string tabName = tableItem.tableName.ToStringEx();
                        param.AppendFormat("<{0}>", tabName);
                        param.Append("<Fields>");
                        // The table name is placed inside a quoted filter string for
                        // DataTable.Select.
                        DataRow[] rows = dt.Select("table_name ='" + tabName + "'");
                        if (rows != null && rows.Length > 0)
                        {
                            foreach (DataRow dr in rows)
                            {
                                param.Append("<Field>");
                                string eName = dr["field_name"].ToStringEx();
                                string cName = dr["field_desc"].ToStringEx();
                                string dataType = dr["data_type"].ToStringEx();
                                param.AppendFormat("<EName>{0}</EName>", eName);
                                param.AppendFormat("<CName>{0}</CName>", cName);
                                param.AppendFormat("<DataType>{0}</DataType>", dataType);
                                param.Append("</Field>");
                            }
                            // pos_master gains pay-info and member-info fields. pos_detail gains
                            // category and brand fields, but only in the clothing and business
                            // trades.
                            if (tabName == "pos_master")
                            {
                                param.Append("<Field>");
                                string eName = "pay_info";
                                string cName = "支付信息";
                                string dataType = "String";
                                param.AppendFormat("<EName>{0}</EName>", eName);
                                param.AppendFormat("<CName>{0}</CName>", cName);
                                param.AppendFormat("<DataType>{0}</DataType>", dataType);
                                param.Append("</Field>");

                                param.Append("<Field>");
                                string eName1 = "vip_info";
                                string cName1 = "会员信息";
                                string dataType1 = "String";
                                param.AppendFormat("<EName>{0}</EName>", eName1);
                                param.AppendFormat("<CName>{0}</CName>", cName1);
                                param.AppendFormat("<DataType>{0}</DataType>", dataType1);
                                param.Append("</Field>");
                            }
                            else if (tabName == "pos_detail")
                            {
                                if (SysPara.Trade == PosTrade.服装百货版 || SysPara.Trade == PosTrade.业务推广版)
                                {
                                    param.Append("<Field>");
                                    string eName = "cls_name";
                                    string cName = "类别";
                                    string dataType = "String";
                                    param.AppendFormat("<EName>{0}</EName>", eName);
                                    param.AppendFormat("<CName>{0}</CName>", cName);
                                    param.AppendFormat("<DataType>{0}</DataType>", dataType);
                                    param.Append("</Field>");

                                    param.Append("<Field>");
                                    string eName1 = "brand_name";
                                    string cName1 = "品牌";
                                    string dataType1 = "String";
                                    param.AppendFormat("<EName>{0}</EName>", eName1);
                                    param.AppendFormat("<CName>{0}</CName>", cName1);
                                    param.AppendFormat("<DataType>{0}</DataType>", dataType1);
                                    param.Append("</Field>");
                                }
                            }
                        }

                        param.Append("</Fields>");
                        #region 测试数据填充
                        // Sample records exist only for pos_master and pos_detail. Their Values
                        // are positional, and the trade decides how many extra values each record
                        // gets.
                        if (tabName == "pos_master")
                        {
                            param.Append("<Records>");
                            param.Append("<Record>");
                            param.AppendFormat("<Value>{0}</Value>", "100120160930001");
                            param.AppendFormat("<Value>{0}</Value>", "销售单");
                            param.AppendFormat("<Value>{0}</Value>", DateTime.Now.ToStringEx());
                            param.AppendFormat("<Value>{0}</Value>", "01");
                            param.AppendFormat("<Value>{0}</Value>", "1001");
                            param.AppendFormat("<Value>{0}</Value>", "100");
                            // The food trade adds two values to the sample master record.
                            if (SysPara.Trade == PosTrade.生鲜果蔬版)
                            {
                                param.AppendFormat("<Value>{0}</Value>", "午市");
                                param.AppendFormat("<Value>{0}</Value>", "001");
                            }
                            // &#13;&#10; is the XML character reference for CR LF, so each sample
                            // value spans several lines.
                            param.AppendFormat("<Value>{0}</Value>", "[银行卡] 支付金额：600.00&#13;&#10;[现金] 支付金额：100.00&#13;&#10;[现金] 找零金额：42.00");
                            param.AppendFormat("<Value>{0}</Value>", "会员卡内号：1234&#13;&#10;会员编号：00001     会员名称：小明&#13;&#10;会员电话：13800000000&#13;&#10;会员地址：示例市示例路1号&#13;&#10;本次消费：658.00     结余余额：8848.00&#13;&#10;本次积分：658.00     结余积分：8848.00");
                            param.Append("</Record>");
                            param.Append("</Records>");
                        }
                        else if (tabName == "pos_detail")
                        {
                            param.Append("<Records>");
                            //第一行
                            param.Append("<Record>");
                            param.AppendFormat("<Value>{0}</Value>", "黑色毛衣");
                            param.AppendFormat("<Value>{0}</Value>", "100011");
                            param.AppendFormat("<Value>{0}</Value>", 1);
                            param.AppendFormat("<Value>{0}</Value>", 129);
                            param.AppendFormat("<Value>{0}</Value>", 129);
                            param.AppendFormat("<Value>{0}</Value>", "20001112");
                            param.AppendFormat("<Value>{0}</Value>", "件");
                            if (SysPara.Trade == PosTrade.服装百货版)
                            {
                                param.AppendFormat("<Value>{0}</Value>", "黑色");
                                param.AppendFormat("<Value>{0}</Value>", "XXL");
                                param.AppendFormat("<Value>{0}</Value>", "系统管理员");
                                param.AppendFormat("<Value>{0}</Value>", 0);
                                param.AppendFormat("<Value>{0}</Value>", "1*100");
                                param.AppendFormat("<Value>{0}</Value>", "预置类");
                                param.AppendFormat("<Value>{0}</Value>", "预置品牌");

                            }
                            else if (SysPara.Trade == PosTrade.业务推广版)
                            {

                                param.AppendFormat("<Value>{0}</Value>", "系统管理员");
                                param.AppendFormat("<Value>{0}</Value>", 0);
                                param.AppendFormat("<Value>{0}</Value>", "1*100");
                                param.AppendFormat("<Value>{0}</Value>", "预置类");
                                param.AppendFormat("<Value>{0}</Value>", "预置品牌");
                            }
                            param.Append("</Record>");
                            //第二行
                            param.Append("<Record>");
                            param.AppendFormat("<Value>{0}</Value>", "风衣");
                            param.AppendFormat("<Value>{0}</Value>", "100012");
                            param.AppendFormat("<Value>{0}</Value>", 1);
                            param.AppendFormat("<Value>{0}</Value>", 529);
                            param.AppendFormat("<Value>{0}</Value>", 529);
                            param.AppendFormat("<Value>{0}</Value>", "20001113");
                            param.AppendFormat("<Value>{0}</Value>", "件");
                            if (SysPara.Trade == PosTrade.服装百货版)
                            {
                                param.AppendFormat("<Value>{0}</Value>", "红色");
                                param.AppendFormat("<Value>{0}</Value>", "M");
                                param.AppendFormat("<Value>{0}</Value>", "系统管理员");
                                param.AppendFormat("<Value>{0}</Value>", 0);
                                param.AppendFormat("<Value>{0}</Value>", "1*100");
                                param.AppendFormat("<Value>{0}</Value>", "预置类");
                                param.AppendFormat("<Value>{0}</Value>", "预置品牌");
                            }
                            else if (SysPara.Trade == PosTrade.业务推广版)
                            {

                                param.AppendFormat("<Value>{0}</Value>", "系统管理员");
                                param.AppendFormat("<Value>{0}</Value>", 0);
                                param.AppendFormat("<Value>{0}</Value>", "1*100");
                                param.AppendFormat("<Value>{0}</Value>", "预置类");
                                param.AppendFormat("<Value>{0}</Value>", "预置品牌");
                            }
                            else
                            {
                                param.AppendFormat("<Value>{0}</Value>", "系统管理员");
                                param.AppendFormat("<Value>{0}</Value>", 0);
                                param.AppendFormat("<Value>{0}</Value>", "1*100");
                            }

                            param.Append("</Record>");
                            param.Append("</Records>");
                        }
                        #endregion
                        param.AppendFormat("</{0}>", tabName);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while building the tables is logged, and the XML is still closed
                    // and sent with whatever had been appended.
                    Log.WriteLog(typeof(FrmSetupBrileNor), ex);
                }
                param.Append("</Dataset>");
                param.Append("</CmmdTxt>");

                param.Append("</CmmdInfo>");
                param.Append("</WebCommand>");
                param.Append("</bwWebDriveSrv>");

                StringBuilder sb = new StringBuilder();
                // Percent-encodes every UTF-8 byte of the XML as lowercase hex. For example, <
                // (0x3C) becomes %3c.
                byte[] arry = Encoding.UTF8.GetBytes(param.ToString());
                for (int k = 0; k < arry.Length; k++) // 本示例按UTF8编码进行编码，如用GB2312在中文字符前加"%"即可
                {
                    sb.Append("%" + Convert.ToString(arry[k], 16)); // 直接转换为16进制
                }
                //模板打印
                Thread designThread = new Thread(() =>
                {
                    // Waits for the service's JSON reply. On a true boolReturn, the returned
                    // message becomes the whole new template file.
                    string reply = Sender(strUrl, "param=" + sb.ToString() + "&respon_type=json");
                    PrintModel model = JsonHelp.ToObject<PrintModel>(reply);
                    // No answer or a refusal keeps the template as it was.
                    if (model == null || !model.boolReturn) return;
                    string returnMsg = model.message;
                    if (Directory.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                    // File.CreateText overwrites an existing template of the same name.
                    StreamWriter sw = File.CreateText(tempPath);
                    sw.WriteLine(returnMsg);
                    sw.Close();
                });
                designThread.IsBackground = true;
                // The request runs on a separate STA background thread, so the form's UI thread is
                // not blocked while it waits.
                designThread.SetApartmentState(ApartmentState.STA);
                designThread.Start();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            finally
            {
                this.Show();
            }
        }

        /// <summary>
        /// 发起请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string Sender(string url, string param)
        {
            string strResult = string.Empty;
            try
            {
                // POSTs the parameter string as form-urlencoded UTF-8 and returns the response
                // body. Errors are logged and yield an empty string.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                Encoding encoding = Encoding.UTF8;
                byte[] postData = Encoding.UTF8.GetBytes(param);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = postData.Length;
                // The timeout is int.MaxValue milliseconds, about 24.8 days, so the call waits on
                // the service almost without limit.
                request.Timeout = int.MaxValue;
                using (Stream myRequestStream = request.GetRequestStream())
                {
                    myRequestStream.Write(postData, 0, postData.Length);
                    myRequestStream.Close();
                }

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (StreamReader myStreamReader = new StreamReader(response.GetResponseStream(), encoding))
                    {
                        strResult = myStreamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
            return strResult;
        }

        /// <summary>
        /// 保存太阳票打印模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveTDModel_Click(object sender, EventArgs e)
        {
            // Creates a new template by copying an existing one. An empty name, a name that
            // already exists, or no chosen source is refused with a message.
            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);//当前文件目录
                string printModelPath = Path.Combine(path, "Print", "PrintTDModel");
                if (!Directory.Exists(printModelPath))
                {
                    Directory.CreateDirectory(printModelPath);
                }
                string createModelName = this.PnlPrintSet.txtTDModelName.Text.Trim();//打印样式名称
                string tarmodelPath = Path.Combine(printModelPath, createModelName);//目标文件名
                string oldModel = this.PnlPrintSet.cmbNewPrintModel.Text;
                string scPath = Path.Combine(printModelPath, oldModel);//源文件名
                if (string.IsNullOrWhiteSpace(createModelName))
                {
                    MessageBoxEx.Show("请输入样式名称！");
                    this.PnlPrintSet.txtTDModelName.Focus();
                    return;
                }
                if (File.Exists(tarmodelPath))//目标文件已存在
                {
                    MessageBoxEx.Show("样式名已存在，请重新输入！");
                    return;
                }
                if (string.IsNullOrWhiteSpace(this.PnlPrintSet.cmbNewPrintModel.Text))
                {
                    MessageBoxEx.Show("请选择模板！");
                    this.PnlPrintSet.cmbNewPrintModel.Focus();
                    return;
                }
                // Copies without overwrite; the existence check above keeps this from meeting an
                // existing file.
                File.Copy(scPath, tarmodelPath);
                // Reloads both lists with the new name selected, clears the name box and hides the
                // add panel.
                this.GetTDPrintModel(this.PnlPrintSet.txtTDModelName.Text.Trim());
                this.PnlPrintSet.txtTDModelName.Text = "";
                this.PnlPrintSet.pnlAddTDModel.Visible = false;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }


        /// <summary>
        /// 选择要使用的太阳票打印机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTDPrint_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setupSet.setupPrintSet.TDPrintName = this.PnlPrintSet.cmbTDPrint.Text;
        }

        /// <summary>
        /// 选择要使用的太阳票打印模型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbTDPrintModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setupSet.setupPrintSet.TDPrintModel = this.PnlPrintSet.cmbTDPrintModel.Text;
        }

        /// <summary>
        /// 获得打印机名称
        /// </summary>
        /// <param name="printName"></param>
        private void GetTDPrint(string printName)
        {
            //先获取默认打印机
            System.Drawing.Printing.PrintDocument p = new System.Drawing.Printing.PrintDocument();
            // The default printer name is used only when no TD printer was saved.
            string defaultname = p.PrinterSettings.PrinterName;
            this.PnlPrintSet.cmbTDPrint.Items.Clear();
            foreach (var prt in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                this.PnlPrintSet.cmbTDPrint.Items.Add(prt);
            }
            if (this.PnlPrintSet.cmbTDPrint.Items.Count > 0)
            {
                if (string.IsNullOrEmpty(printName))
                {
                    this.PnlPrintSet.cmbTDPrint.Text = defaultname;
                }
                else
                {
                    // A saved name that is no longer installed still appears as the combo text,
                    // with no entry selected.
                    this.PnlPrintSet.cmbTDPrint.Text = printName;
                }

            }
        }

        /// <summary>
        /// 获得打印模型
        /// </summary>
        private void GetTDPrintModel(string modelName)
        {
            // Ensures Print\PrintTDModel exists, seeds it with a default template from the program
            // folder, then lists every file in it by name in both template combos.
            string parentPath = Path.GetDirectoryName(Application.ExecutablePath);//当前文件目录
            string printModelPath = Path.Combine(parentPath, "Print", "PrintTDModel");
            if (!Directory.Exists(printModelPath))
            {
                Directory.CreateDirectory(printModelPath);
            }
            // A search pattern without wildcards matches only a file named exactly default.
            string[] modelDefaults = Directory.GetFiles(printModelPath, "default");
            if (modelDefaults == null || modelDefaults.Length == 0)
            {
                string[] shippedDefaults = Directory.GetFiles(parentPath, "default");
                // The seed is copied only when exactly one match is found in the program folder.
                if (shippedDefaults != null && shippedDefaults.Length == 1)
                {
                    string tarmodelPath = Path.Combine(printModelPath, Path.GetFileName(shippedDefaults[0]));//目标文件名
                    File.Copy(shippedDefaults[0], tarmodelPath, true);
                }
            }

            string[] files = Directory.GetFiles(printModelPath);
            string firstModelName = "default";
            this.PnlPrintSet.cmbTDPrintModel.Items.Clear();
            this.PnlPrintSet.cmbNewPrintModel.Items.Clear();
            foreach (string s in files)
            {
                // Splits on both separator kinds so the file name is found either way.
                string[] item = s.Split('\\', '/');
                string fileName = item[item.Length - 1];
                this.PnlPrintSet.cmbTDPrintModel.Items.Add(fileName);
                this.PnlPrintSet.cmbNewPrintModel.Items.Add(fileName);
            }
            if (this.PnlPrintSet.cmbTDPrintModel.Items.Count > 0)
            {
                // Selects modelName if one is given, otherwise default. The new-template source
                // combo always starts at default.
                if (!string.IsNullOrWhiteSpace(modelName))
                {
                    this.PnlPrintSet.cmbTDPrintModel.Text = modelName;
                }
                else
                {
                    this.PnlPrintSet.cmbTDPrintModel.Text = firstModelName;

                }
                this.PnlPrintSet.cmbNewPrintModel.Text = firstModelName;
            }
        }

        /// <summary>
        ///打开太阳票打印设置界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTDPrintSetup_Click(object sender, EventArgs e)
        {
            // The layout page's TD setup button shows the printer page, where the TD controls are.
            this.HidePnlMain();
            this.PnlPrintSet.Dock = DockStyle.Fill;
            this.PnlPrintSet.Visible = true;
        }

        public void ChkExPageSet_Size_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSize = this.pnlPageSet.ChkExPageSet_Size.Checked;
        }

        public void ChkExPageSet_Color_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintColor = this.pnlPageSet.ChkExPageSet_Color.Checked;
        }

        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Releases the mouse capture and sends message 0x0112 with 0xF012 to this form's
                // handle. Any exception is ignored.
                ReleaseCapture();
                SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 上传配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first, so the uploaded file matches the values on screen.
                this.SaveConfig();
                XmlDocument doc = new XmlDocument();
                string currFile = Application.ExecutablePath;//当前文件目录
                // Config.xml is read where SaveConfig (Xml.SaveConfig) has just written it, the program's folder.
                string startupPath = AppDomain.CurrentDomain.BaseDirectory;//上级目录
                string fileNamePos = Path.Combine(startupPath, "Config.xml");
                doc.Load(fileNamePos);
                var xml = doc.InnerXml.ToStringEx();
                // The XML text is compressed with IOEDString.CompressString, and that output is
                // what gets measured and sent.
                string txt = IOEDString.CompressString(xml);
                // Compressed content measuring over 7800 by Print.GetPrintWidth is refused and
                // nothing is sent.
                if (Print.GetPrintWidth(txt) > 7800)
                {
                    MessageBoxEx.Show("上传的配置文件内容过大,不予上传！");
                    return;
                }
                // The upload carries the branch number, machine number (Jh) and softid, with the
                // compressed text as setup_txt.
                pos_setupbakParam pos_SetupbakParam = new pos_setupbakParam();
                pos_SetupbakParam.branch_no = SysPara.BranchNo;
                pos_SetupbakParam.jh_no = SysPara.Jh;
                pos_SetupbakParam.softid = SysPara.softid;
                pos_SetupbakParam.setup_txt = txt;
                BizSysParam bizSysParam = new BizSysParam();
                Result result = bizSysParam.UploadSetupToServer(pos_SetupbakParam);
                if (result.bResult)
                {
                    MessageBoxEx.Show(this, "前台参数设置上传成功!");
                }
                else
                {
                    MessageBoxEx.Show(this, "前台参数设置上传失败!", "错误代码:" + result.errMsg);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a load or parse failure, shows the same message asking
                // the user to download first.
                MessageBoxEx.Show(this, "文件可能损坏,请先下载后再上传!");
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 原价入打印信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cbxIsPrintOrgAmount_Click(object sender, EventArgs e)
        {
            // Stores the original-amount flag; SaveConfig copies the same box again.
            this.setupSet.setupPrintPageSet.IsPrintOrgAmount = this.pnlPageSet.cbIsPrintOrgAmount.Checked;
        }

        public void cbIsPrinWPrice_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintWPrice = this.pnlPageSet.cbIsPrinWPrice.Checked;
        }

        public void cbIsPrinWAmount_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintWAmount = this.pnlPageSet.cbIsPrinWAmount.Checked;
        }

        public void cbxIsPrintSaleman_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSaleman = this.pnlPageSet.cbxIsPrintSaleman.Checked;
        }

        private void ndExPageSet_colorWd_NumerClick()
        {
            this.ndExPageSet_colorWd_NumerLeave();
        }

        private void ndExPageSet_colorWd_NumerLeave()
        {
            try
            {

                // The color width is stored without a page-width check.
                this.setupSet.setupPrintPageSet.ColorWidth = this.pnlPageSet.ndExPageSet_ColorWidth.Value;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        private void ndExPageSet_cmWd_NumerClick()
        {
            this.ndExPageSet_cmWd_NumerLeave();
        }

        private void ndExPageSet_cmWd_NumerLeave()
        {
            try
            {

                // The CM width is stored the same way, without a check.
                this.setupSet.setupPrintPageSet.CMWidth = this.pnlPageSet.ndExPageSet_CMWidth.Value;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 删除太阳票模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteTDModel_Click(object sender, EventArgs e)
        {
            try
            {
                // default cannot be deleted, and an empty or missing name is refused.
                string tempName = PnlPrintSet.cmbTDPrintModel.Text;
                if (tempName == "default")
                {
                    MessageBoxEx.Show("默认模板样式(default)不能删除！");
                    return;
                }
                if (string.IsNullOrWhiteSpace(tempName))
                {
                    MessageBoxEx.Show("请选择您要删除的样式！");
                    return;
                }
                string path = Path.GetDirectoryName(Application.ExecutablePath);//当前文件目录
                string printModelPath = Path.Combine(path, "Print", "PrintTDModel");
                string tempPath = Path.Combine(printModelPath, tempName);
                if (!File.Exists(tempPath))
                {
                    MessageBoxEx.Show("您要删除的样式不存在,请确认！");
                    return;
                }
                File.Delete(tempPath);
                // Reloads with an empty name, so the selection falls back to default.
                GetTDPrintModel("");
                MessageBoxEx.Show("删除" + tempName + "样式成功!");
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }

        /// <summary>
        /// 下载特殊授权文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDownValidate_Click(object sender, EventArgs e)
        {
            BizDownData downData = new BizDownData();
            // The file name is built from softid. DownFile's boolean result decides which message
            // is shown.
            string url = "http://files.example:8848/file/ValidateXML/" + SysPara.softid + "_grant.xml";
            string file = SysPara.softid + "_grant.xml";
            bool flag = downData.DownFile(url, file);
            if (flag)
            {
                MessageBoxEx.Show(this, "特殊授权文件下载成功!");
            }
            else
            {
                MessageBoxEx.Show(this, "没有特殊授权文件可以下载!");
            }
        }

        private void frm_GetSetupSet(SetupSet setup_Set)
        {
            // Replaces the whole settings object. The page controls are not refreshed from it.
            this.setupSet = setup_Set;
        }

        /// <summary>
        /// 收银机打印销售时间点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cbxIsPrintSaleTime_Click(object sender, EventArgs e)
        {
            this.setupSet.setupPrintPageSet.IsPrintSaleTime = this.pnlPageSet.cbxIsPrintSaleTime.Checked;
        }

        /// <summary>
        /// 微·付钱包账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWPayID_TextChanged(object sender, EventArgs e)
        {
            // The account is stored as typed; SaveConfig writes setupPayInfo into Config.xml.
            this.setupSet.setupPayInfo.bwPayNo = this.pnlWPaySet.txtWPayID.Text;
        }

        /// <summary>
        /// 密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtWPayPassword_TextChanged(object sender, EventArgs e)
        {
            // The password is stored as typed, like the account.
            this.setupSet.setupPayInfo.bwPayPwd = this.pnlWPaySet.txtWPayPassword.Text;
        }

        private void btnSubmitWPay_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends softid, branch number, account and password to DTUpBwPay.
                BizBrileNor biz = new BizBrileNor();

                sys_system_branchParam param = new sys_system_branchParam();
                param.softid = SysPara.softid;
                param.branch_no = SysPara.BranchNo;
                param.bwPayNo = this.pnlWPaySet.txtWPayID.Text;
                param.bwPayPwd = this.pnlWPaySet.txtWPayPassword.Text;
                Result result = biz.DTUpBwPay(param);
                if (!result.bResult)
                {
                    // On failure, both boxes and both setupPayInfo fields are cleared.
                    this.setupSet.setupPayInfo.bwPayPwd = this.pnlWPaySet.txtWPayPassword.Text = "";
                    this.setupSet.setupPayInfo.bwPayNo = this.pnlWPaySet.txtWPayID.Text = "";
                }
                else
                {

                    Point loc = new Point();
                    Rectangle rect = Screen.PrimaryScreen.Bounds;
                    FrmDownData frm = new FrmDownData();
                    // Centers the download form on the primary screen. Example: a 1920-wide screen
                    // and a 600-wide form give X = 660.
                    loc.X = (rect.Width - frm.Width) / 2;
                    loc.Y = (rect.Height - frm.Height) / 2;
                    frm.Location = loc;
                    frm.StartPosition = FormStartPosition.Manual;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    // After the modal download finishes, the form is disposed and DelCache is
                    // called with an empty key.
                    frm.Dispose();
                    DataCache.DelCache("");
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, not the exception itself.
                Log.WriteLog(typeof(FrmSetupBrileNor), ex.Message);
            }
        }

        private string GetTagentTel()
        {
            // The returned string stays empty. The result is the label text and linkTagMan it
            // sets, with a fixed fallback number when the server gives no value.
            string result = string.Empty;
            try
            {
                BizRegister biz = new BizRegister();
                Result r = biz.GetTagentTel();
                if (r.bResult && !string.IsNullOrEmpty(r.oResult.ToStringEx()))
                {
                    pnlWPaySet.lblMoblie.Text = this.setupSet.setupPayInfo.linkTagMan = r.oResult.ToStringEx();
                }
                else
                {
                    pnlWPaySet.lblMoblie.Text = this.setupSet.setupPayInfo.linkTagMan = "4000000000";
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex.Message);
            }
            return result;
        }

        private void btnElebalance_Click(object sender, EventArgs e)
        {
            // Shows the scale page through the same hide, dock and show steps as the other
            // navigation buttons.
            this.HidePnlMain();
            this.pnlElebalance.Dock = DockStyle.Fill;
            this.pnlElebalance.Visible = true;
        }

        private void btnClearData_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation, then checks authorization with the code AG. A no answer
                // or a failed check does nothing.
                DialogResult dr = MessageBoxEx.Show(this, "您确定要清除所有数据吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dr == DialogResult.Yes)
                {
                    //验证授权
                    if (!AuthOper.Authorized("AG"))
                    {
                        return;
                    }
                    // Clears the database, passing an empty string, before the completion message
                    // and the process kill.
                    BizSystem.ClearDb("");

                    MessageBoxEx.Show(this, "清除数据完成，软件将关闭！！");
                    // After the completion message, every process named MILELOR.Cloud.VALVOZO is
                    // killed.
                    KillPro("MILELOR.Cloud.VALVOZO");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSetupBrileNor), ex);
            }
        }
    }
}
