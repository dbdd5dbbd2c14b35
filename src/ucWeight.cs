/*
 * Shows a live scale reading in a row of labels (status dot, weight, unit price, amount, item
 * name) and keeps it updated from a connected scale. On Load, the configured scale name picks one
 * of two paths. Serial-port models deliver text frames to Sp_DataReceived, which buffers or
 * forwards them to SetUpdateData for model-specific parsing. Driver-based models get a background
 * thread running SetUpdateDataDll, which polls a native driver in a loop. Both paths write the
 * shared fields deckg, bstate and strstate, then post a label update to the UI thread, where the
 * amount is recomputed; CloseCom stops either path and is called by Dispose and ReLoad.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Model;
using System.IO.Ports;
using MILELOR.Utility;
using System.Threading;
namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// A row of panels that displays one scale reading. Only lblWeight's text, lblState's colour
    /// and lblAmt's text are written here. lblPrice is read to work out the amount, and the
    /// stability text in strstate never reaches the screen: stability shows only as the dot's
    /// colour.
    /// </summary>
    public class ucWeight : UserControl
    {
        private PanelLine pnlWeight;
        public PanelLine pnlItemWeight;
        private LabelEx lbl_weight;
        public LabelEx lblWeight;
        public PanelLine pnlStatus;
        private PanelLine panelLine1;
        public LabelEx lblState;
        private LabelEx lbl_state;
        public PanelLine pnlItemPrice;
        private LabelEx lbl_price;
        public LabelEx lblPrice;
        public PanelLine pnlItemAmt;
        private LabelEx lbl_amt;
        public LabelEx lblAmt;
        public PanelLine pnlItemName;
        private LabelEx lbl_Name;
        public LabelEx lblName;
        private bi_item item;
        private DateTime openTime;

        private System.ComponentModel.IContainer components = null;

        private decimal dprice = 0;
        private bool isAutoEnter = false;

        /// <summary>
        /// Out-parameters of the driver's weight call used by the polling loop. Only NetWeight
        /// (integer grams) and IsStable are read back.
        /// </summary>
        private int NetWeight = 0;
        private int TareWeight = 0;
        private int IsStable = 0;
        private int AtZero = 0;
        private int AtTare = 0;
        private SetupSet setupSet = null;

        /// <summary>
        /// 电子秤通讯
        /// </summary>
        SerialPort serialPort = new SerialPort();

        /// <summary>
        /// Used instead of serialPort by the one model that IntComEB opens through SyncSerialPort.
        /// CloseCom closes whichever of the two ports is open.
        /// </summary>
        SyncSerialPort sport = null;
        /// <summary>
        /// Stability text set by every parser and by the polling loop. It is compared with the
        /// stable text to colour the status dot green.
        /// </summary>
        private string strstate = string.Empty;



        /// <summary>
        /// Latest weight in kilograms, public so other code can read it. The driver calls in the
        /// polling loop write it directly through ref, and it is doubled when IsDouWeight is set.
        /// </summary>
        public decimal deckg = 0;
        public decimal deAmt = 0;
        /// <summary>
        /// True only when the last reading was judged stable. Like deckg, it is public and written
        /// through ref by the driver calls.
        /// </summary>
        public bool bstate = false;

        decimal tempKg = 0;
        /// <summary>
        /// The previous non-zero reading, stored before any doubling. Several serial models call a
        /// reading stable only when it equals this value, so two identical frames in a row are
        /// needed to show green.
        /// </summary>
        private decimal lastDeckg = 0;

        /// <summary>
        /// Raised by CloseCom while a serial port is being closed, so that SetUpdateData drops any
        /// frame that arrives in the meantime.
        /// </summary>
        bool isClose = false;
        /// <summary>
        /// True while a frame is being parsed or a driver call is running. CloseCom spins until it
        /// is false before closing the port or joining the thread.
        /// </summary>
        bool listening = false;
        /// <summary>
        /// The polling thread started by IntDllEB. CloseCom joins it so the driver is not released
        /// while a poll is still running.
        /// </summary>
        Thread threadScale = null;

        /// <summary>
        /// Scale name copied from settings on Load. It selects the init path and the driver in the
        /// polling loop, while Sp_DataReceived and SetUpdateData reread the name from settings on
        /// each frame.
        /// </summary>
        string EbName = string.Empty;
        private bool isDouble = false;
        #region 重量显示
        private string oldkg = "";

        private bool isConWeight = false;

        private bool ScaleFlag = false;
        #endregion

        /// <summary>
        /// Loop condition of the polling thread. IntDllEB sets it true before starting the thread,
        /// and CloseCom sets it false to end the loop.
        /// </summary>
        bool isContinue = true;

        /// <summary>
        /// Carries a partial frame between DataReceived events for the two models whose data is
        /// buffered until a carriage return.
        /// </summary>
        private string strTemp = string.Empty;

        public ucWeight()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The scale port, driver and polling thread are released with the control.
            if (disposing) CloseCom();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a status panel docked left, the weight panel filling the middle, and
        /// price, amount and name panels docked right. The sample texts in the value labels stay
        /// until the first reading arrives. The Load handler wired near the end is what starts the
        /// scale.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlWeight = new PanelLine(this.components);
            this.pnlItemWeight = new PanelLine(this.components);
            this.lbl_weight = new LabelEx(this.components);
            this.lblWeight = new LabelEx(this.components);
            this.pnlStatus = new PanelLine(this.components);
            this.panelLine1 = new PanelLine(this.components);
            this.lblState = new LabelEx(this.components);
            this.lbl_state = new LabelEx(this.components);
            this.pnlItemPrice = new PanelLine(this.components);
            this.lbl_price = new LabelEx(this.components);
            this.lblPrice = new LabelEx(this.components);
            this.pnlItemAmt = new PanelLine(this.components);
            this.lbl_amt = new LabelEx(this.components);
            this.lblAmt = new LabelEx(this.components);
            this.pnlItemName = new PanelLine(this.components);
            this.lbl_Name = new LabelEx(this.components);
            this.lblName = new LabelEx(this.components);
            this.pnlWeight.SuspendLayout();
            this.pnlItemWeight.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.panelLine1.SuspendLayout();
            this.pnlItemPrice.SuspendLayout();
            this.pnlItemAmt.SuspendLayout();
            this.pnlItemName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWeight
            // 
            this.pnlWeight.BackColor = Color.FromArgb(62, 71, 50);
            this.pnlWeight.BorderColor = Color.FromArgb(165, 172, 181);
            this.pnlWeight.BorderType = DockStyle.None;
            this.pnlWeight.Controls.Add(this.pnlItemWeight);
            this.pnlWeight.Controls.Add(this.pnlStatus);
            this.pnlWeight.Controls.Add(this.pnlItemPrice);
            this.pnlWeight.Controls.Add(this.pnlItemAmt);
            this.pnlWeight.Controls.Add(this.pnlItemName);
            this.pnlWeight.CornerRadius = 8;
            this.pnlWeight.Dock = DockStyle.Top;
            this.pnlWeight.GotColor = Color.FromArgb(62, 71, 50);
            this.pnlWeight.Grp = 1;
            this.pnlWeight.Location = new Point(0, 0);
            this.pnlWeight.LostColor = Color.FromArgb(62, 71, 50);
            this.pnlWeight.Name = "pnlWeight";
            this.pnlWeight.Size = new Size(749, 111);
            this.pnlWeight.TabIndex = 18;
            // 
            // pnlItemWeight
            // 
            this.pnlItemWeight.BackColor = Color.White;
            this.pnlItemWeight.BorderColor = Color.FromArgb(165, 172, 181);
            this.pnlItemWeight.BorderType = DockStyle.None;
            this.pnlItemWeight.Controls.Add(this.lbl_weight);
            this.pnlItemWeight.Controls.Add(this.lblWeight);
            this.pnlItemWeight.CornerRadius = 8;
            this.pnlItemWeight.Dock = DockStyle.Fill;
            this.pnlItemWeight.GotColor = Color.FromArgb(62, 71, 50);
            this.pnlItemWeight.Grp = 1;
            this.pnlItemWeight.Location = new Point(96, 0);
            this.pnlItemWeight.LostColor = Color.FromArgb(62, 71, 50);
            this.pnlItemWeight.Name = "pnlItemWeight";
            this.pnlItemWeight.Size = new Size(154, 111);
            this.pnlItemWeight.TabIndex = 10;
            // 
            // lbl_weight
            // 
            this.lbl_weight.AutoSize = true;
            this.lbl_weight.BackColor = Color.Transparent;
            this.lbl_weight.BorderColor = Color.FromArgb(165, 172, 181);
            this.lbl_weight.BorderType = DockStyle.None;
            this.lbl_weight.BorderWidth = 1;
            this.lbl_weight.Font = new Font("微软雅黑", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbl_weight.ForeColor = Color.FromArgb(119, 119, 119);
            this.lbl_weight.Location = new Point(2, 17);
            this.lbl_weight.Name = "lbl_weight";
            this.lbl_weight.Size = new Size(97, 27);
            this.lbl_weight.TabIndex = 0;
            this.lbl_weight.Text = "重量(KG)";
            // 
            // lblWeight
            // 
            this.lblWeight.BackColor = Color.Transparent;
            this.lblWeight.BorderColor = Color.FromArgb(165, 172, 181);
            this.lblWeight.BorderType = DockStyle.None;
            this.lblWeight.BorderWidth = 1;
            this.lblWeight.Dock = DockStyle.Bottom;
            this.lblWeight.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblWeight.ForeColor = Color.FromArgb(250, 116, 2);
            this.lblWeight.Location = new Point(0, 59);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new Size(154, 52);
            this.lblWeight.TabIndex = 4;
            this.lblWeight.Text = "15.0000";
            // 
            // pnlStatus
            // 
            this.pnlStatus.BorderColor = Color.FromArgb(62, 71, 50);
            this.pnlStatus.BorderType = DockStyle.None;
            this.pnlStatus.Controls.Add(this.panelLine1);
            this.pnlStatus.CornerRadius = 8;
            this.pnlStatus.Dock = DockStyle.Left;
            this.pnlStatus.GotColor = Color.FromArgb(62, 71, 50);
            this.pnlStatus.Grp = 1;
            this.pnlStatus.Location = new Point(0, 0);
            this.pnlStatus.LostColor = Color.FromArgb(62, 71, 50);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(96, 111);
            this.pnlStatus.TabIndex = 9;
            // 
            // panelLine1
            // 
            this.panelLine1.BackColor = Color.White;
            this.panelLine1.BorderColor = Color.FromArgb(165, 172, 181);
            this.panelLine1.BorderType = DockStyle.None;
            this.panelLine1.Controls.Add(this.lblState);
            this.panelLine1.Controls.Add(this.lbl_state);
            this.panelLine1.CornerRadius = 8;
            this.panelLine1.Dock = DockStyle.Fill;
            this.panelLine1.GotColor = Color.Transparent;
            this.panelLine1.Grp = 1;
            this.panelLine1.Location = new Point(0, 0);
            this.panelLine1.LostColor = Color.Transparent;
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new Size(96, 111);
            this.panelLine1.TabIndex = 4;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = Color.Transparent;
            this.lblState.BorderColor = Color.FromArgb(165, 172, 181);
            this.lblState.BorderType = DockStyle.None;
            this.lblState.BorderWidth = 1;
            this.lblState.Font = new Font("微软雅黑", 26.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblState.ForeColor = Color.FromArgb(247, 178, 77);
            this.lblState.Location = new Point(3, 2);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(43, 46);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "●";
            // 
            // lbl_state
            // 
            this.lbl_state.AutoSize = true;
            this.lbl_state.BackColor = Color.Transparent;
            this.lbl_state.BorderColor = Color.FromArgb(165, 172, 181);
            this.lbl_state.BorderType = DockStyle.None;
            this.lbl_state.BorderWidth = 1;
            this.lbl_state.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lbl_state.ForeColor = Color.FromArgb(170, 170, 170);
            this.lbl_state.Location = new Point(41, 14);
            this.lbl_state.Name = "lbl_state";
            this.lbl_state.Size = new Size(50, 25);
            this.lbl_state.TabIndex = 3;
            this.lbl_state.Text = "稳定";
            // 
            // pnlItemPrice
            // 
            this.pnlItemPrice.BackColor = Color.White;
            this.pnlItemPrice.BorderColor = Color.FromArgb(165, 172, 181);
            this.pnlItemPrice.BorderType = DockStyle.None;
            this.pnlItemPrice.Controls.Add(this.lbl_price);
            this.pnlItemPrice.Controls.Add(this.lblPrice);
            this.pnlItemPrice.CornerRadius = 8;
            this.pnlItemPrice.Dock = DockStyle.Right;
            this.pnlItemPrice.GotColor = Color.FromArgb(62, 71, 50);
            this.pnlItemPrice.Grp = 1;
            this.pnlItemPrice.Location = new Point(250, 0);
            this.pnlItemPrice.LostColor = Color.FromArgb(62, 71, 50);
            this.pnlItemPrice.Name = "pnlItemPrice";
            this.pnlItemPrice.Size = new Size(163, 111);
            this.pnlItemPrice.TabIndex = 10;
            // 
            // lbl_price
            // 
            this.lbl_price.AutoSize = true;
            this.lbl_price.BackColor = Color.Transparent;
            this.lbl_price.BorderColor = Color.FromArgb(165, 172, 181);
            this.lbl_price.BorderType = DockStyle.None;
            this.lbl_price.BorderWidth = 1;
            this.lbl_price.Font = new Font("微软雅黑", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbl_price.ForeColor = Color.FromArgb(119, 119, 119);
            this.lbl_price.Location = new Point(2, 17);
            this.lbl_price.Name = "lbl_price";
            this.lbl_price.Size = new Size(126, 27);
            this.lbl_price.TabIndex = 1;
            this.lbl_price.Text = "单价(元/KG)";
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = Color.Transparent;
            this.lblPrice.BorderColor = Color.FromArgb(165, 172, 181);
            this.lblPrice.BorderType = DockStyle.None;
            this.lblPrice.BorderWidth = 1;
            this.lblPrice.Dock = DockStyle.Bottom;
            this.lblPrice.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblPrice.ForeColor = Color.FromArgb(250, 116, 2);
            this.lblPrice.Location = new Point(0, 59);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(163, 52);
            this.lblPrice.TabIndex = 5;
            this.lblPrice.Text = "20000.00";
            // 
            // pnlItemAmt
            // 
            this.pnlItemAmt.BackColor = Color.White;
            this.pnlItemAmt.BorderColor = Color.FromArgb(165, 172, 181);
            this.pnlItemAmt.BorderType = DockStyle.None;
            this.pnlItemAmt.Controls.Add(this.lbl_amt);
            this.pnlItemAmt.Controls.Add(this.lblAmt);
            this.pnlItemAmt.CornerRadius = 8;
            this.pnlItemAmt.Dock = DockStyle.Right;
            this.pnlItemAmt.GotColor = Color.FromArgb(62, 71, 50);
            this.pnlItemAmt.Grp = 1;
            this.pnlItemAmt.Location = new Point(413, 0);
            this.pnlItemAmt.LostColor = Color.FromArgb(62, 71, 50);
            this.pnlItemAmt.Name = "pnlItemAmt";
            this.pnlItemAmt.Size = new Size(163, 111);
            this.pnlItemAmt.TabIndex = 10;
            // 
            // lbl_amt
            // 
            this.lbl_amt.AutoSize = true;
            this.lbl_amt.BackColor = Color.Transparent;
            this.lbl_amt.BorderColor = Color.FromArgb(165, 172, 181);
            this.lbl_amt.BorderType = DockStyle.None;
            this.lbl_amt.BorderWidth = 1;
            this.lbl_amt.Font = new Font("微软雅黑", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbl_amt.ForeColor = Color.FromArgb(119, 119, 119);
            this.lbl_amt.Location = new Point(2, 17);
            this.lbl_amt.Name = "lbl_amt";
            this.lbl_amt.Size = new Size(88, 27);
            this.lbl_amt.TabIndex = 2;
            this.lbl_amt.Text = "金额(元)";
            // 
            // lblAmt
            // 
            this.lblAmt.BackColor = Color.Transparent;
            this.lblAmt.BorderColor = Color.FromArgb(165, 172, 181);
            this.lblAmt.BorderType = DockStyle.None;
            this.lblAmt.BorderWidth = 1;
            this.lblAmt.Dock = DockStyle.Bottom;
            this.lblAmt.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblAmt.ForeColor = Color.FromArgb(250, 116, 2);
            this.lblAmt.Location = new Point(0, 59);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new Size(163, 52);
            this.lblAmt.TabIndex = 6;
            this.lblAmt.Text = "30000.00";
            // 
            // pnlItemName
            // 
            this.pnlItemName.BackColor = Color.White;
            this.pnlItemName.BorderColor = Color.FromArgb(165, 172, 181);
            this.pnlItemName.BorderType = DockStyle.None;
            this.pnlItemName.Controls.Add(this.lbl_Name);
            this.pnlItemName.Controls.Add(this.lblName);
            this.pnlItemName.CornerRadius = 8;
            this.pnlItemName.Dock = DockStyle.Right;
            this.pnlItemName.GotColor = Color.FromArgb(62, 71, 50);
            this.pnlItemName.Grp = 1;
            this.pnlItemName.Location = new Point(576, 0);
            this.pnlItemName.LostColor = Color.FromArgb(62, 71, 50);
            this.pnlItemName.Name = "pnlItemName";
            this.pnlItemName.Size = new Size(173, 111);
            this.pnlItemName.TabIndex = 10;
            // 
            // lbl_Name
            // 
            this.lbl_Name.AutoSize = true;
            this.lbl_Name.BackColor = Color.Transparent;
            this.lbl_Name.BorderColor = Color.FromArgb(165, 172, 181);
            this.lbl_Name.BorderType = DockStyle.None;
            this.lbl_Name.BorderWidth = 1;
            this.lbl_Name.Font = new Font("微软雅黑", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lbl_Name.ForeColor = Color.FromArgb(119, 119, 119);
            this.lbl_Name.Location = new Point(2, 17);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Size = new Size(92, 27);
            this.lbl_Name.TabIndex = 7;
            this.lbl_Name.Text = "商品名称";
            this.lbl_Name.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.BackColor = Color.Transparent;
            this.lblName.BorderColor = Color.FromArgb(165, 172, 181);
            this.lblName.BorderType = DockStyle.None;
            this.lblName.BorderWidth = 1;
            this.lblName.Dock = DockStyle.Bottom;
            this.lblName.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblName.ForeColor = Color.FromArgb(250, 116, 2);
            this.lblName.Location = new Point(0, 59);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(173, 52);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "平安果";
            // 
            // ucWeight
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlWeight);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "ucWeight";
            this.Size = new Size(749, 111);
            this.Load += new EventHandler(this.ucWeight_Load);
            this.pnlWeight.ResumeLayout(false);
            this.pnlItemWeight.ResumeLayout(false);
            this.pnlItemWeight.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.panelLine1.ResumeLayout(false);
            this.panelLine1.PerformLayout();
            this.pnlItemPrice.ResumeLayout(false);
            this.pnlItemPrice.PerformLayout();
            this.pnlItemAmt.ResumeLayout(false);
            this.pnlItemAmt.PerformLayout();
            this.pnlItemName.ResumeLayout(false);
            this.pnlItemName.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens a serial port for the text-frame models and hooks Sp_DataReceived to it. Missing
        /// port name or baud rate are filled with defaults and written back into the shared
        /// settings object, so later reads see them too.
        /// </summary>
        protected void IntComEB()
        {
            try
            {
                // This one model goes through SyncSerialPort, with defaults of 19200 baud and
                // COM2. All other serial models use a plain SerialPort, with defaults of 9600 baud
                // and COM1.
                if (EbName == "建宇一体机")
                {
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.SelScaleShow.BaudRate)) SysPara.Instance.SelScaleShow.BaudRate = "19200";
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.SelScaleShow.SerialPort)) SysPara.Instance.SelScaleShow.SerialPort = "COM2";
                    sport = new SyncSerialPort(SysPara.Instance.SelScaleShow.SerialPort, SysPara.Instance.SelScaleShow.BaudRate.ToIntEx(), Parity.None, 8, StopBits.One);
                    Log.WriteDebug(string.Format("波特率为：{0} com口为：{1}", SysPara.Instance.SelScaleShow.BaudRate.ToIntEx(), SysPara.Instance.SelScaleShow.SerialPort));
                    // The same handler serves both port types, because Sp_DataReceived picks its
                    // port from the scale name in settings.
                    sport.DataReceived += new EventHandler<SerialDataReceivedEventArgs>(Sp_DataReceived);

                    // If the port already reports open, it is closed and reopened, so the handler
                    // subscribed above works against a freshly opened port.
                    if (sport.IsOpen)
                    {
                        sport.Close(false);
                        sport.Open(false);
                    }
                    else
                    {
                        sport.Open(false);
                    }
                }
                else
                {
                    // A new SerialPort replaces the field on every call. CloseCom has to close the
                    // earlier one before ReLoad gets here.
                    serialPort = new SerialPort();
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.SelScaleShow.BaudRate)) SysPara.Instance.SelScaleShow.BaudRate = "9600";
                    serialPort.BaudRate = SysPara.Instance.SelScaleShow.BaudRate.ToIntEx();
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.SelScaleShow.SerialPort)) SysPara.Instance.SelScaleShow.SerialPort = "COM1";
                    serialPort.PortName = SysPara.Instance.SelScaleShow.SerialPort;
                    Log.WriteDebug(string.Format("波特率为：{0} com口为：{1}", SysPara.Instance.SelScaleShow.BaudRate.ToIntEx(), SysPara.Instance.SelScaleShow.SerialPort));
                    serialPort.Parity = Parity.None;
                    serialPort.StopBits = StopBits.One;
                    serialPort.DataReceived += new SerialDataReceivedEventHandler(Sp_DataReceived);
                    // DataReceived is raised as soon as one byte arrives. That is why some models
                    // buffer partial frames.
                    // (ReceivedBytesThreshold = 1 is the default, so it is not set: Mono does not implement it.)
                    // Close first so Open starts from a closed port even when called again.
                    serialPort.Close();
                    serialPort.Open();
                    // The handler is also handed to SerialReceive.Watch along with the port.
                    SerialReceive.Watch(serialPort, Sp_DataReceived);

                }

            }
            catch (Exception ex)
            {
                // An open failure is only logged. The control then stays on its placeholder texts
                // and receives no readings.
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
            }
        }

        /// <summary>
        /// Opens the native driver for the driver-based models and starts the polling thread. Most
        /// branches close the driver first, so a second call (from ReLoad) starts from a closed
        /// connection.
        /// </summary>
        protected void IntDllEB()
        {
            try
            {
                // Starts at 1 so that models without an open-result check always go on to start
                // the thread.
                int result = 1;
                if (EbName == "容大AURORA-S1")
                {
                    MILELOR.Cloud.POS.Device.EBRongDa.pcbox_CloseComm();
                    result = MILELOR.Cloud.POS.Device.EBRongDa.pcbox_InitAndOpenComm(2);
                    // An open result of 0 returns without starting the polling thread. No reading
                    // will ever appear, and nothing is logged.
                    if (result == 0)
                    {

                        return;
                    }
                }
                else if (EbName == "容大AURORA-Y1")
                {
                    MILELOR.Cloud.POS.Device.EBRongDa.pcbox_CloseComm();
                    result = MILELOR.Cloud.POS.Device.EBRongDa.pcbox_InitAndOpenComm(4);
                    if (result == 0)
                    {

                        return;
                    }
                }
                else if (EbName == "容大AURORA-Y2")
                {
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.SelScaleShow.BaudRate)) SysPara.Instance.SelScaleShow.BaudRate = "9600";
                    int baudrate = SysPara.Instance.SelScaleShow.BaudRate.ToIntEx();
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.SelScaleShow.SerialPort)) SysPara.Instance.SelScaleShow.SerialPort = "COM1";
                    // The port number comes from the port name by dropping "COM", so "COM3" gives
                    // 3.
                    int comport = SysPara.Instance.SelScaleShow.SerialPort.Replace("COM", "").ToIntEx();
                    MILELOR.Cloud.POS.Device.EBRongDa.pcbox_CloseComm();
                    result = Cloud.POS.Device.EBRongDa.pcbox_OpenComm(comport, baudrate);
                    Log.WriteDebug("容大AURORA-Y2初始化端口" + result);
                    if (result == 0)
                    {

                        return;
                    }
                }
                else if (EbName == "ACS-S系列")
                {
                    Cloud.POS.Device.EBYingTaiNew.CloseADCom_stdcall();
                    MILELOR.Cloud.POS.Device.EBYingTaiNew.OpenADCom_stdcall(6, 9600);
                }
                else if (EbName == "PS1XD" || EbName == "PS1X6" || EbName == "PS1X-New")
                {
                    // Unlike the other branches, these pass the settings through without filling
                    // in defaults.
                    string comport = SysPara.Instance.SelScaleShow.SerialPort;
                    int baudrate = SysPara.Instance.SelScaleShow.BaudRate.ToIntEx();
                    MILELOR.Cloud.POS.Device.EBDingJianNew.closeport();
                    Cloud.POS.Device.EBDingJianNew.openport(comport, baudrate);
                }
                else if (EbName == "PBX-OS2系列")
                {
                    string comport = SysPara.Instance.SelScaleShow.SerialPort;
                    int baudrate = SysPara.Instance.SelScaleShow.BaudRate.ToIntEx();
                    MILELOR.Cloud.POS.Device.EBPBXOS2New.__Close();
                    Cloud.POS.Device.EBPBXOS2New.__Open(comport, baudrate);
                }
                else if (EbName == "寺岗RM-5800" || EbName == "寺冈5800II")
                {
                    // Before first use, the driver's configuration folder is unpacked from the
                    // archive next to the executable, but only if its config file is not already
                    // there.
                    if (!System.IO.File.Exists(@"C:\Windows\digi\config.ini"))
                    {
                        string path = System.Windows.Forms.Application.StartupPath;
                        Zip.UnZip(System.IO.Path.Combine(path, "digi.zip"), @"C:\Windows\digi", path, "zip", "");
                    }
                }
                // CloseCom leaves this false, so it must be set again before the new thread's loop
                // starts.
                isContinue = true;
                threadScale = new Thread(new ThreadStart(SetUpdateDataDll));
                threadScale.Start();
                // Set as a background thread so it does not keep the process alive when the
                // application exits.
                threadScale.IsBackground = true;


            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
            }
        }

        /// <summary>
        /// Runs on the port's event thread each time data arrives. It reads whatever is available
        /// and either passes it straight to SetUpdateData or collects it until a full line is in.
        /// </summary>
        public void Sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string str = string.Empty;
                // The port is chosen by the scale name in settings, matching the choice IntComEB
                // made.
                if (SysPara.Instance.SelScaleShow.scalgeName.Trim().Equals("建宇一体机"))
                {
                    if (sport.IsOpen)
                    {
                        byte[] data = sport.ReadSync(false, 1000, false);
                        str = Encoding.ASCII.GetString(data);
                    }
                }
                else
                {
                    if (serialPort.IsOpen)
                        str = serialPort.ReadExisting();
                }
                Log.WriteDebug("操作时间：" + DateTimeEx.GetNowLongDate + "\r\n获取数据:" + str);


                // Only the names listed here are processed. Data for any other name is read,
                // logged and dropped.
                switch (SysPara.Instance.SelScaleShow.scalgeName.Trim())
                {
                    case "TCS-15系列收银一体机":
                    case "PBX-OS2X":
                    case "大华ACS-A":
                    case "PS1X":
                    case "大华ACS-A30AB":
                    case "建宇一体机":
                        SetUpdateData(str);
                        break;
                    // These two models are buffered. For example, "ST,GS," followed later by
                    // "+1.250KG\r\n" is held after the first event and passed on as one string
                    // after the second.
                    case "麟罗ACS-PC":
                    case "力度一体机":
                        strTemp += str;
                        // Leading CR/LF left over from the previous line is removed, so the
                        // carriage-return test below does not fire on an empty frame.
                        if (strTemp.StartsWith("\r\n"))
                        {
                            strTemp = strTemp.TrimStart('\r', '\n');
                        }
                        // A carriage return past the first character marks a complete line. The
                        // whole buffer, including anything after that CR, is parsed and then
                        // cleared.
                        if (strTemp.ToLower().IndexOf("\r") > 0)
                        {
                            SetUpdateData(strTemp);
                            strTemp = "";
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
            }
        }

        /// <summary>
        /// Parses one frame according to the scale name, updates deckg, bstate and strstate, and
        /// posts the label update. It runs on the port's event thread.
        /// </summary>
        private void SetUpdateData(string txt)
        {
            try
            {
                // CloseCom is closing the port, so the frame is dropped.
                if (isClose)
                    return;
                listening = true;
                // Empty text or a bare "0" is ignored before any parsing, and the labels keep
                // their last values.
                if (string.IsNullOrEmpty(txt) || txt == "0")
                {
                    return;
                }
                Log.WriteDebug("实时通讯秤，接收信息为：" + txt);
                switch (SysPara.Instance.SelScaleShow.scalgeName.Trim())
                {
                    case "TCS-15系列收银一体机":

                        Log.WriteDebug(SysPara.Instance.SelScaleShow.scalgeName + "接收数据：" + txt);
                        string txtResult = string.Empty;
                        // The frame is reversed character by character, then '=' is removed. For
                        // example, "05.1=" becomes "=1.50" and parses as 1.50.
                        int i = 1;
                        while (i <= txt.Length)
                        {
                            txtResult += txt[txt.Length - i];
                            i++;
                        }
                        deckg = txtResult.Replace("=", "").ToDecimal();
                        // A zero reading returns early, so lastDeckg, the state and the labels all
                        // keep their previous values.
                        if (deckg == 0) return;
                        if (deckg == lastDeckg)
                        {
                            strstate = "稳定";
                            bstate = true;
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;
                        }
                        lastDeckg = deckg;
                        Log.WriteDebug("deckg" + deckg);
                        break;
                    case "麟罗ACS-PC":
                        // Comma-separated frame: field 0 is the stability flag and field 2 is the
                        // weight. Frames with fewer than three fields are dropped.
                        string[] lstyky = txt.Split(',');
                        if (lstyky.Length < 3)
                        {
                            listening = false;
                            return;
                        }
                        if (lstyky[0] == "ST")
                        {
                            strstate = "稳定";
                            bstate = true;
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;
                        }
                        // The plus sign and "KG" are removed from field 2, so "+1.250KG" gives
                        // 1.250.
                        string strukg = lstyky[2].Replace("+", "");
                        deckg = strukg.Replace("KG", "").ToDecimal();
                        // A zero weight waits 100 ms, is marked unstable and leaves lastDeckg
                        // untouched.
                        if (deckg == 0)
                        {
                            System.Threading.Thread.Sleep(100);
                            listening = false;
                            strstate = "不稳定";
                            bstate = false;
                        }
                        else
                        {
                            lastDeckg = deckg;
                            Log.WriteDebug("deckg" + deckg);
                        }
                        break;
                    case "力度一体机":
                        string[] lstly = txt.Split(',');
                        if (lstly.Length < 3)
                        {
                            return;

                        }

                        // Stability is decided by whether field 0 contains the flag configured in
                        // settings. lastDeckg is not touched for this model.
                        if (lstly[0].IndexOf(MILELOR.Cloud.POS.Model.SysPara.Instance.SelScaleShow.StateFlag) >= 0)
                        {
                            strstate = "稳定";
                            bstate = true;
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;
                        }
                        // TrimStart with an empty array trims whitespace, the same as Trim already
                        // did.
                        string strlikg = lstly[2].Trim().TrimStart(new char[] { });
                        deckg = strlikg.Replace("KG", "").ToDecimal();
                        break;
                    case "PBX-OS2X":

                        string strpbx = txt.Trim();
                        // Only the text before the first NUL character is used. It must be exactly
                        // 15 characters long, or the frame is dropped after a 100 ms pause.
                        string[] arroskg = strpbx.Split('\0');
                        Log.WriteDebug("lstlen：" + arroskg.Length);
                        if (arroskg.Length < 1)
                        {
                            System.Threading.Thread.Sleep(100);
                            listening = false;
                            return;
                        }
                        Log.WriteDebug("kglen：" + arroskg[0].Length);
                        Log.WriteDebug("arrtxt：" + arroskg[0]);
                        if (arroskg[0].Length != 15)
                        {
                            System.Threading.Thread.Sleep(100);
                            listening = false;
                            return;
                        }
                        Log.WriteDebug("strstate：" + arroskg[0].Substring(2, 1));
                        // The character at index 2 is the stability flag, and the six characters
                        // at index 4 are the weight.
                        if (arroskg[0].Substring(2, 1) == "S")
                        {
                            strstate = "稳定";
                            bstate = true;
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;

                        }
                        Log.WriteDebug("strkg：" + arroskg[0].Substring(4, 6));
                        string strkg = arroskg[0].Substring(4, 6);
                        // The sign is taken from a '-' anywhere in the frame, not from the weight
                        // field itself.
                        if (txt.Contains("-")) strkg = "-" + strkg;
                        deckg = strkg.ToDecimal();
                        break;
                    case "大华ACS-A30AB":
                        Log.WriteDebug(SysPara.Instance.SelScaleShow.scalgeName + "接收数据：" + txt);
                        // Single spaces and "\n\r" both become field separators.
                        string strzttxt = txt.Trim().Replace(" ", ",").Replace("\n\r", ",");
                        string[] strztlist = strzttxt.Split(',');
                        if (strztlist == null)
                        {
                            return;
                        }
                        // Frames whose first field is shorter than four characters or "000" are skipped
                        // after a 100 ms pause.
                        if (strztlist.Length < 1 || (strztlist[0].Length < 4 || strztlist[0].Equals("000")) || strztlist[0].Length < 1)
                        {
                            System.Threading.Thread.Sleep(100);
                            return;
                        }
                        // The first four characters are read as an integer in thousandths. For
                        // example, "1205" gives 1.205, and any characters after the fourth are
                        // ignored.
                        string atrztxt = strztlist[0].Substring(0, 4);
                        deckg = (atrztxt.ToIntEx()) * 0.001M;
                        if (deckg == 0)
                        {
                            System.Threading.Thread.Sleep(100);
                            strstate = "不稳定";
                            bstate = false;
                        }
                        else
                        {
                            // Stable only when this reading equals the previous non-zero one.
                            if (deckg == lastDeckg)
                            {
                                strstate = "稳定";
                                bstate = true;
                            }
                            else
                            {
                                strstate = "不稳定";
                                bstate = false;
                            }
                            lastDeckg = deckg;
                            Log.WriteDebug("deckg" + deckg);
                        }
                        break;
                    case "大华ACS-A":
                        Log.WriteDebug(SysPara.Instance.SelScaleShow.scalgeName + "接收数据：" + txt);
                        string strtxtnew = txt.Trim().Replace("\n\r", ",");
                        string[] strlist = strtxtnew.Split(',');
                        if (strlist == null)
                        {
                            return;
                        }
                        if (strlist.Length < 1)
                        {
                            System.Threading.Thread.Sleep(100);
                            return;
                        }
                        string strztn = strlist[0];
                        // The whole first field is read as an integer in thousandths. For example
                        // "750" gives 0.750. Zero keeps the previous reading and only marks the
                        // state unstable.
                        decimal decmk = (strztn.ToIntEx()) * 0.001M;
                        if (decmk == 0)
                        {
                            deckg = lastDeckg;
                            System.Threading.Thread.Sleep(100);
                            strstate = "不稳定";
                            bstate = false;
                        }
                        else
                        {
                            deckg = decmk;
                            if (deckg == lastDeckg)
                            {
                                strstate = "稳定";
                                bstate = true;
                            }
                            else
                            {
                                strstate = "不稳定";
                                bstate = false;
                            }
                            lastDeckg = deckg;
                            Log.WriteDebug("deckg" + deckg);
                        }
                        break;
                    case "PS1X":
                        Log.WriteDebug("PS1X实体称接收数据:" + txt);
                        string strtxt = txt.Trim();
                        // The frame is cut at the first NUL character, and that piece must have at
                        // least 10 characters.
                        string[] arrps = strtxt.Trim().Split('\0');
                        if (arrps.Length < 1)
                        {
                            System.Threading.Thread.Sleep(100);
                            listening = false;
                            return;
                        }
                        if (arrps[0].Length < 10)
                        {
                            System.Threading.Thread.Sleep(100);
                            listening = false;
                            return;
                        }
                        // Stable needs both an "S" and a kilogram unit in the piece.
                        if (arrps[0].IndexOf("S") != -1 && (arrps[0].IndexOf("KG") != -1 || arrps[0].IndexOf("kg") != -1))
                        {
                            strstate = "稳定";
                            bstate = true;
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;
                        }
                        // The seven characters after the first "S" are the weight, with commas
                        // turned into dots. For example, "001,250" becomes "001.250" and gives
                        // 1.250.
                        string strpskg = arrps[0].Substring(arrps[0].IndexOf("S") + 1, 7).Replace(',', '.');
                        deckg = strpskg.ToDecimal();
                        break;
                    case "建宇一体机":
                        Log.WriteDebug("实体称接收数据:" + txt);
                        // Runs of two spaces and "\n\r" become separators. At least three fields
                        // are required.
                        string strbiwt = txt.Trim().Replace("  ", ",").Replace("\n\r", ",");
                        string[] arrbi = strbiwt.Split(',');
                        if (arrbi.Length < 3)
                        {
                            return;
                        }
                        // 'N' is removed from field 0 before looking for the stable marker "ST".
                        arrbi[0] = arrbi[0].Replace("N", "");
                        if (arrbi[0].IndexOf("ST") >= 0)
                        {
                            strstate = "稳定";
                            bstate = true;
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;
                        }
                        // Field 1, trimmed and stripped of trailing 'T' characters, is the weight.
                        string strbikg = arrbi[1].Trim().TrimEnd(new char[] { 'T' });
                        deckg = strbikg.ToDecimal();
                        break;
                }
                // Doubling comes after parsing and after lastDeckg has been stored, so stability
                // comparisons always use the undoubled value.
                if (SysPara.Instance.SelScaleShow.IsDouWeight)
                {
                    deckg = 2M * deckg;
                }
                // Frames arrive on the port's thread; the labels are written on the UI thread, with
                // this frame's reading.
                decimal kg = deckg;
                string state = strstate;
                ThreadStart show = delegate
                {
                    this.lblWeight.Text = BizCommon.FormatWeight(kg);
                    // Green needs both the stable text and a positive weight, so a stable zero or
                    // negative reading shows red.
                    this.lblState.ForeColor = state == "稳定" && kg > 0 ? Color.Green : Color.Red;

                    string decAmout = "0.000";
                    // The amount is price label times weight label as displayed, so it follows
                    // FormatWeight's rounding rather than raw deckg. For example, "12.50" times
                    // "1.205" is 15.0625, shown as "15.06".
                    decAmout = (this.lblPrice.Text.ToDecimal() * this.lblWeight.Text.ToDecimal()).ToString("0.00");
                    // When this system setting is "2", the amount is passed through
                    // BizPrice.GetPosdecimal before display.
                    if (BizSystem.GetValue("IsMoneyRudPriceAmt", false) == "2")
                        decAmout =MILELOR.Cloud.POS.BLL.BizPrice.GetPosdecimal(decAmout.ToDecimal()).ToString("0.00");
                    this.lblAmt.Text = decAmout.ToStringEx();
                };
                // A frame that comes after the window is gone (the form closing) is not shown.
                if (!InvokeRequired) show();
                else if (IsHandleCreated) BeginInvoke(show);

            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
                listening = false;
            }
            finally
            {
                // Cleared on every exit path, including the early returns, so CloseCom's wait
                // always ends.
                listening = false;
            }
        }

        /// <summary>
        /// Body of the polling thread. After one second it calls the selected driver over and over
        /// until isContinue is false; each call fills bstate, deckg and an error text through ref.
        /// The pace is set by how long each driver call blocks.
        /// </summary>
        private void SetUpdateDataDll()
        {
            #region
            bool result = false;
            string txt = string.Empty;
            // CloseCom's Join can wait out this initial second if it runs right after the thread
            // starts.
            System.Threading.Thread.Sleep(1000);
            try
            {
                while (isContinue)
                {
                    txt = string.Empty;
                    listening = true;
                    // result is declared outside the loop. If the name matches no case, it keeps
                    // its earlier value.
                    switch (EbName)
                    {
                        case "FreshWay-T":
                            result = Cloud.POS.Device.EBFreshWay.GetStandard(ref bstate, ref deckg, ref txt);
                            break;
                        case "ACS-S313":
                            result = Cloud.POS.Device.EBYingTai.GetStandard(ref bstate, ref deckg, ref txt);
                            break;
                        case "ACS-S系列":
                            result = Cloud.POS.Device.EBYingTaiNew.GetStandard(ref bstate, ref deckg, ref txt);
                            break;
                        case "PS1XD":

                            result = Cloud.POS.Device.EBDingJianNew.GetStandard(ref bstate, ref deckg, ref txt);
                            break;
                        case "PS1X6":
                        case "PS1X-New":
                            result = Cloud.POS.Device.EBDingJianNew.GetStandardNew(ref bstate, ref deckg, ref txt);
                            break;
                        case "PBX-OS2系列":
                            result = Cloud.POS.Device.EBPBXOS2New.GetWeight(ref bstate, ref deckg, ref txt);
                            break;
                        case "LONGFLY ACS-C6":
                            result = Cloud.POS.Device.EBLongFly.GetWeightNew(ref bstate, ref deckg, ref txt);
                            break;
                        case "中崎MSART-A182":
                            result = Cloud.POS.Device.EBZhongQi.GetWeightNew(ref bstate, ref deckg, ref txt);
                            break;
                        case "容大AURORA-S1":
                        case "容大AURORA-Y1":
                        case "容大AURORA-Y2":
                            // The driver returns 1 on success and gives the net weight in grams,
                            // converted below. On failure, deckg and bstate keep their earlier
                            // values.
                            result = Cloud.POS.Device.EBRongDa.pcbox_GetWeight(ref NetWeight, ref TareWeight, ref IsStable, ref AtZero, ref AtTare) == 1;
                            if (result)
                            {
                                // The driver's integer net weight is in grams. For example 1205
                                // gives 1.205; a negative net weight (after tare) keeps its sign.
                                deckg = NetWeight / 1000M;
                                bstate = IsStable > 0 && deckg > 0;
                            }
                            break;
                        case "寺岗RM-5800":
                            result = Cloud.POS.Device.EBShiGang.GetStandard(ref bstate, ref deckg, ref txt);
                            break;
                        case "寺冈5800II":
                            result = Cloud.POS.Device.EBSiGangII.GetStandard(ref bstate, ref deckg, ref txt);
                            break;
                    }
                    // Cleared right after the driver call, so CloseCom's spin covers only the
                    // call, not the label update.
                    listening = false;
                    if (result)
                    {
                        // A reading counts only when the driver says stable and the weight is
                        // positive. Anything else is shown as unstable with the driver's weight.
                        if (bstate && deckg > 0 )
                        {
                            if (deckg - oldkg.ToDecimal() > 0)
                            {
                                deckg -= oldkg.ToDecimal();
                            }
                            // In this path, doubling applies only to stable positive readings.
                            if (SysPara.Instance.SelScaleShow.IsDouWeight)
                            {
                                deckg = 2M * deckg;
                            }

                            bstate = true;
                            strstate = "稳定";
                        }
                        else
                        {
                            strstate = "不稳定";
                            bstate = false;
                        }
                    }
                    else
                    {
                        // On failure, the state text carries the driver's message, and deckg is
                        // shown as the driver left it, in red.
                        bstate = false;
                        strstate = "无法获取电子秤重量！" + txt;
                    }
                    // The labels are written on the UI thread (BeginInvoke, so CloseCom's Join on
                    // that thread never waits on this one), with this poll's reading.
                    decimal kg = deckg;
                    string state = strstate;
                    ThreadStart show = delegate
                    {
                        this.lblWeight.Text = BizCommon.FormatWeight(kg);
                        this.lblState.ForeColor = state == "稳定" && kg > 0 ? Color.Green : Color.Red;

                        string decAmout = "0.000";
                        decAmout = (this.lblPrice.Text.ToDecimal() * this.lblWeight.Text.ToDecimal()).ToString("0.00");
                        if (BizSystem.GetValue("IsMoneyRudPriceAmt", false) == "2")
                        decAmout = MILELOR.Cloud.POS.BLL.BizPrice.GetPosdecimal(decAmout.ToDecimal()).ToString("0.00");
                        this.lblAmt.Text = decAmout.ToStringEx();
                    };
                    // Once the window handle is gone the update is skipped, but polling goes on
                    // until isContinue is cleared.
                    if (!InvokeRequired) show();
                    else if (IsHandleCreated) BeginInvoke(show);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
            }
            finally
            {
                listening = false;
            }
            #endregion
        }

        /// <summary>
        /// Reads the scale name from settings and starts the matching path. A name in neither list
        /// leaves the control idle with its placeholder texts.
        /// </summary>
        private void ucWeight_Load(object sender, EventArgs e)
        {
            try
            {
                EbName = SysPara.Instance.SelScaleShow.scalgeName;
                switch (EbName)
                {
                    
                    case "麟罗ACS-PC":
                    case "TCS-15系列收银一体机":
                    case "PBX-OS2X":
                    case "大华ACS-A":
                    case "力度一体机":
                    case "PS1X":
                    case "大华ACS-A30AB":
                    case "建宇一体机":
                        IntComEB();
                        break;
                    case "寺岗RM-5800":
                    case "寺冈5800II":
                    case "FreshWay-T":
                    case "ACS-S313":
                    case "容大AURORA-S1":
                    case "容大AURORA-Y1":
                    case "容大AURORA-Y2":
                    case "ACS-S系列":
                    case "PS1XD":
                    case "PS1X6":
                    case "PBX-OS2系列":
                    case "PS1X-New":
                    case "LONGFLY ACS-C6":
                    case "中崎MSART-A182":
                        IntDllEB();
                        break;

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Stops the current scale connection and starts again from the current settings, so a
        /// changed scale name, port or baud rate takes effect without rebuilding the control.
        /// </summary>
        public void ReLoad()
        {

            try
            {
                CloseCom();
                ucWeight_Load(null, null);
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
            }
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        private void CloseCom()
        {
            // Stops whichever path is running. Only one branch below runs: an open plain port,
            // then an open SyncSerialPort, then the driver path. serialPort is created with the
            // field, so it is never null here, only possibly closed.
            try
            {
                // Set first in every case, so a polling loop ends after its current call.
                isContinue = false;
                if (serialPort != null && serialPort.IsOpen)
                {
                    Log.WriteDebug("触发关闭窗口事件");
                    // Frames arriving from here on are dropped by SetUpdateData, and the loop
                    // waits for a frame already being parsed.
                    isClose = true;
                    // The handler needs nothing of the UI thread (its labels go through
                    // BeginInvoke), so this waits without pumping messages: a pump here while the
                    // form closes would take the application's quit message.
                    while (listening)
                        Thread.Sleep(10);
                    serialPort.Close();
                    // Reset after closing so that frames are accepted again once ReLoad reopens
                    // the port.
                    isClose = false;
                    Log.WriteDebug("关闭com");
                }
                else if (sport != null && sport.IsOpen)
                {
                    Log.WriteDebug("触发关闭窗口事件");
                    isClose = true;
                    while (listening)
                        Thread.Sleep(10);
                    sport.Close(false);
                    isClose = false;
                    Log.WriteDebug("关闭com");
                }
                else
                {
                    // Driver path: with isContinue cleared, the thread finishes its current poll,
                    // so the wait and Join below return once that call and its label post are
                    // done.
                    isClose = true;
                    while (listening)
                        Thread.Sleep(10);
                    // The old polling thread ends before the driver is released or reopened.
                    if (threadScale != null) threadScale.Join();
                    // Only these two names release the driver here. IntDllEB also calls
                    // pcbox_CloseComm before each open for this driver.
                    if (EbName == "容大AURORA-S1" || EbName == "容大AURORA-Y2")
                    {
                        Log.WriteDebug("触发关闭窗口事件pcbox_CloseComm");
                        MILELOR.Cloud.POS.Device.EBRongDa.pcbox_CloseComm();
                        Log.WriteDebug("关闭窗口事件pcbox_CloseComm  完成");
                    }
                    if (EbName == "中崎MSART-A182")
                    {
                        // A failed disconnect is only logged, and closing goes on.
                        if (!MILELOR.Cloud.POS.Device.EBZhongQi.Disconnect())
                        {
                            Log.WriteDebug("关闭窗口事件Disconnect失败！");
                        }
                    }
                    isClose = false;
                }


            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(MILELOR.Clound.VALVOZO.ucWeight), ex);
            }

        }
    }
}
