namespace MILELOR.Clound.VALVOZO
{
    partial class FrmNewItemInfoDT
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewItemInfoDT));
            this.panelLine1 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.chkIsDiscount = new System.Windows.Forms.CheckBox();
            this.btnSize = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.txtSize = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkIsStock = new System.Windows.Forms.CheckBox();
            this.btnUnit = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnSalePrice = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnName = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnInPrice = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.bntClose = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnNew = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtInPrice = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.txtItemName = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblbarCode = new System.Windows.Forms.Label();
            this.txtSalePrice = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.txtBarCode = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbItemFlag = new System.Windows.Forms.ComboBox();
            this.panelLine1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalePrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLine1
            // 
            this.panelLine1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine1.BorderType = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.Controls.Add(this.cmbItemFlag);
            this.panelLine1.Controls.Add(this.label6);
            this.panelLine1.Controls.Add(this.chkIsDiscount);
            this.panelLine1.Controls.Add(this.btnSize);
            this.panelLine1.Controls.Add(this.txtSize);
            this.panelLine1.Controls.Add(this.label5);
            this.panelLine1.Controls.Add(this.chkIsStock);
            this.panelLine1.Controls.Add(this.btnUnit);
            this.panelLine1.Controls.Add(this.btnSalePrice);
            this.panelLine1.Controls.Add(this.btnName);
            this.panelLine1.Controls.Add(this.btnInPrice);
            this.panelLine1.Controls.Add(this.txtUnit);
            this.panelLine1.Controls.Add(this.label4);
            this.panelLine1.Controls.Add(this.bntClose);
            this.panelLine1.Controls.Add(this.btnNew);
            this.panelLine1.Controls.Add(this.label3);
            this.panelLine1.Controls.Add(this.label1);
            this.panelLine1.Controls.Add(this.txtInPrice);
            this.panelLine1.Controls.Add(this.txtItemName);
            this.panelLine1.Controls.Add(this.lblTitle);
            this.panelLine1.Controls.Add(this.label2);
            this.panelLine1.Controls.Add(this.lblbarCode);
            this.panelLine1.Controls.Add(this.txtSalePrice);
            this.panelLine1.Controls.Add(this.txtBarCode);
            this.panelLine1.CornerRadius = 8;
            this.panelLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.GotColor = System.Drawing.Color.Transparent;
            this.panelLine1.Grp = 1;
            this.panelLine1.Location = new System.Drawing.Point(0, 0);
            this.panelLine1.LostColor = System.Drawing.Color.Transparent;
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(530, 384);
            this.panelLine1.TabIndex = 0;
            // 
            // chkIsDiscount
            // 
            this.chkIsDiscount.AutoSize = true;
            this.chkIsDiscount.BackColor = System.Drawing.Color.Transparent;
            this.chkIsDiscount.Checked = true;
            this.chkIsDiscount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDiscount.ForeColor = System.Drawing.Color.Black;
            this.chkIsDiscount.Location = new System.Drawing.Point(428, 278);
            this.chkIsDiscount.Name = "chkIsDiscount";
            this.chkIsDiscount.Size = new System.Drawing.Size(63, 21);
            this.chkIsDiscount.TabIndex = 67;
            this.chkIsDiscount.Text = "可打折";
            this.chkIsDiscount.UseVisualStyleBackColor = false;
            // 
            // btnSize
            // 
            this.btnSize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSize.BackgroundImage")));
            this.btnSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSize.BorderColor = System.Drawing.Color.Transparent;
            this.btnSize.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnSize.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnSize.ButtonGotColor = System.Drawing.Color.Transparent;
            this.btnSize.ButtonLostColor = System.Drawing.Color.Transparent;
            this.btnSize.ButtonText = "";
            this.btnSize.CornerRadius = 8;
            this.btnSize.EnterColor = System.Drawing.Color.Green;
            this.btnSize.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSize.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSize.ForeFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSize.Grp = 2;
            this.btnSize.HotKey = "";
            this.btnSize.IsPay = "0";
            this.btnSize.Location = new System.Drawing.Point(212, 270);
            this.btnSize.Name = "btnSize";
            this.btnSize.Size = new System.Drawing.Size(48, 35);
            this.btnSize.TabIndex = 76;
            this.btnSize.TabStop = false;
            this.btnSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSize.Click += new System.EventHandler(this.btnSize_Click);
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(70, 276);
            this.txtSize.MaxLength = 8;
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(132, 23);
            this.txtSize.TabIndex = 3;
            this.txtSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSize_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(25, 279);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 75;
            this.label5.Text = "规格：";
            // 
            // chkIsStock
            // 
            this.chkIsStock.AutoSize = true;
            this.chkIsStock.BackColor = System.Drawing.Color.Transparent;
            this.chkIsStock.Checked = true;
            this.chkIsStock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsStock.ForeColor = System.Drawing.Color.Black;
            this.chkIsStock.Location = new System.Drawing.Point(363, 278);
            this.chkIsStock.Name = "chkIsStock";
            this.chkIsStock.Size = new System.Drawing.Size(63, 21);
            this.chkIsStock.TabIndex = 66;
            this.chkIsStock.Text = "管库存";
            this.chkIsStock.UseVisualStyleBackColor = false;
            // 
            // btnUnit
            // 
            this.btnUnit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUnit.BackgroundImage")));
            this.btnUnit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnUnit.BorderColor = System.Drawing.Color.Transparent;
            this.btnUnit.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnUnit.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnUnit.ButtonGotColor = System.Drawing.Color.Transparent;
            this.btnUnit.ButtonLostColor = System.Drawing.Color.Transparent;
            this.btnUnit.ButtonText = "";
            this.btnUnit.CornerRadius = 8;
            this.btnUnit.EnterColor = System.Drawing.Color.Green;
            this.btnUnit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnUnit.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUnit.ForeFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnUnit.Grp = 2;
            this.btnUnit.HotKey = "";
            this.btnUnit.IsPay = "0";
            this.btnUnit.Location = new System.Drawing.Point(209, 141);
            this.btnUnit.Name = "btnUnit";
            this.btnUnit.Size = new System.Drawing.Size(48, 35);
            this.btnUnit.TabIndex = 74;
            this.btnUnit.TabStop = false;
            this.btnUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnit.Click += new System.EventHandler(this.btnUnit_Click);
            // 
            // btnSalePrice
            // 
            this.btnSalePrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSalePrice.BackgroundImage")));
            this.btnSalePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSalePrice.BorderColor = System.Drawing.Color.Transparent;
            this.btnSalePrice.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnSalePrice.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnSalePrice.ButtonGotColor = System.Drawing.Color.Transparent;
            this.btnSalePrice.ButtonLostColor = System.Drawing.Color.Transparent;
            this.btnSalePrice.ButtonText = "";
            this.btnSalePrice.CornerRadius = 8;
            this.btnSalePrice.EnterColor = System.Drawing.Color.Green;
            this.btnSalePrice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSalePrice.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSalePrice.ForeFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSalePrice.Grp = 2;
            this.btnSalePrice.HotKey = "";
            this.btnSalePrice.IsPay = "0";
            this.btnSalePrice.Location = new System.Drawing.Point(475, 209);
            this.btnSalePrice.Name = "btnSalePrice";
            this.btnSalePrice.Size = new System.Drawing.Size(48, 35);
            this.btnSalePrice.TabIndex = 73;
            this.btnSalePrice.TabStop = false;
            this.btnSalePrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSalePrice.Click += new System.EventHandler(this.btnSalePrice_Click);
            // 
            // btnName
            // 
            this.btnName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnName.BackgroundImage")));
            this.btnName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnName.BorderColor = System.Drawing.Color.Transparent;
            this.btnName.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnName.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnName.ButtonGotColor = System.Drawing.Color.Transparent;
            this.btnName.ButtonLostColor = System.Drawing.Color.Transparent;
            this.btnName.ButtonText = "";
            this.btnName.CornerRadius = 8;
            this.btnName.EnterColor = System.Drawing.Color.Green;
            this.btnName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnName.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnName.ForeFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnName.Grp = 2;
            this.btnName.HotKey = "";
            this.btnName.IsPay = "0";
            this.btnName.Location = new System.Drawing.Point(475, 74);
            this.btnName.Name = "btnName";
            this.btnName.Size = new System.Drawing.Size(48, 35);
            this.btnName.TabIndex = 72;
            this.btnName.TabStop = false;
            this.btnName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnName.Click += new System.EventHandler(this.btnName_Click);
            // 
            // btnInPrice
            // 
            this.btnInPrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInPrice.BackgroundImage")));
            this.btnInPrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInPrice.BorderColor = System.Drawing.Color.Transparent;
            this.btnInPrice.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnInPrice.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnInPrice.ButtonGotColor = System.Drawing.Color.Transparent;
            this.btnInPrice.ButtonLostColor = System.Drawing.Color.Transparent;
            this.btnInPrice.ButtonText = "";
            this.btnInPrice.CornerRadius = 8;
            this.btnInPrice.EnterColor = System.Drawing.Color.Green;
            this.btnInPrice.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnInPrice.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnInPrice.ForeFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnInPrice.Grp = 2;
            this.btnInPrice.HotKey = "";
            this.btnInPrice.IsPay = "0";
            this.btnInPrice.Location = new System.Drawing.Point(209, 209);
            this.btnInPrice.Name = "btnInPrice";
            this.btnInPrice.Size = new System.Drawing.Size(48, 35);
            this.btnInPrice.TabIndex = 71;
            this.btnInPrice.TabStop = false;
            this.btnInPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnInPrice.Click += new System.EventHandler(this.btnInPrice_Click);
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(70, 147);
            this.txtUnit.MaxLength = 8;
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(132, 23);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUnit_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(25, 150);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 17);
            this.label4.TabIndex = 70;
            this.label4.Text = "单位：";
            // 
            // bntClose
            // 
            this.bntClose.BorderColor = System.Drawing.Color.Transparent;
            this.bntClose.BorderType = System.Windows.Forms.DockStyle.None;
            this.bntClose.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.bntClose.ButtonGotColor = System.Drawing.Color.FromArgb(204, 245, 2);
            this.bntClose.ButtonLostColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.bntClose.ButtonText = "取消(Esc)";
            this.bntClose.CornerRadius = 8;
            this.bntClose.EnterColor = System.Drawing.Color.Green;
            this.bntClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.bntClose.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bntClose.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.bntClose.Grp = 2;
            this.bntClose.HotKey = "";
            this.bntClose.IsPay = "0";
            this.bntClose.Location = new System.Drawing.Point(394, 321);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(100, 50);
            this.bntClose.TabIndex = 69;
            this.bntClose.TabStop = false;
            this.bntClose.Text = "取消(Esc)";
            this.bntClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntClose.Click += new System.EventHandler(this.bntClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.BorderColor = System.Drawing.Color.Transparent;
            this.btnNew.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnNew.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnNew.ButtonGotColor = System.Drawing.Color.FromArgb(13, 202, 220);
            this.btnNew.ButtonLostColor = System.Drawing.Color.FromArgb(13, 202, 200);
            this.btnNew.ButtonText = "新建(F5)";
            this.btnNew.CornerRadius = 8;
            this.btnNew.EnterColor = System.Drawing.Color.Green;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNew.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNew.Grp = 2;
            this.btnNew.HotKey = "";
            this.btnNew.IsPay = "0";
            this.btnNew.Location = new System.Drawing.Point(265, 321);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 50);
            this.btnNew.TabIndex = 68;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "取消(Esc)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(25, 218);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 62;
            this.label3.Text = "进价：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(264, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 63;
            this.label1.Text = "商品名称：";
            // 
            // txtInPrice
            // 
            this.txtInPrice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtInPrice.HintText = null;
            this.txtInPrice.Location = new System.Drawing.Point(70, 213);
            this.txtInPrice.MaxLength = 15;
            this.txtInPrice.Name = "txtInPrice";
            this.txtInPrice.Size = new System.Drawing.Size(132, 26);
            this.txtInPrice.TabIndex = 4;
            this.txtInPrice.Text = "0";
            this.txtInPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInPrice.TextHeight = 0;
            this.txtInPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInPrice_KeyPress);
            this.txtInPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInPrice_KeyDown);
            // 
            // txtItemName
            // 
            this.txtItemName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtItemName.HintText = null;
            this.txtItemName.Location = new System.Drawing.Point(333, 78);
            this.txtItemName.MaxLength = 50;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(132, 26);
            this.txtItemName.TabIndex = 1;
            this.txtItemName.TextHeight = 0;
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemName_KeyDown);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(530, 42);
            this.lblTitle.TabIndex = 60;
            this.lblTitle.Text = "新建档案";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(276, 218);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 56;
            this.label2.Text = "零售价：";
            // 
            // lblbarCode
            // 
            this.lblbarCode.AutoSize = true;
            this.lblbarCode.ForeColor = System.Drawing.Color.Black;
            this.lblbarCode.Location = new System.Drawing.Point(25, 83);
            this.lblbarCode.Name = "lblbarCode";
            this.lblbarCode.Size = new System.Drawing.Size(44, 17);
            this.lblbarCode.TabIndex = 58;
            this.lblbarCode.Text = "条码：";
            // 
            // txtSalePrice
            // 
            this.txtSalePrice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtSalePrice.HintText = null;
            this.txtSalePrice.Location = new System.Drawing.Point(333, 213);
            this.txtSalePrice.MaxLength = 15;
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.Size = new System.Drawing.Size(132, 26);
            this.txtSalePrice.TabIndex = 5;
            this.txtSalePrice.Text = "0";
            this.txtSalePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSalePrice.TextHeight = 0;
            this.txtSalePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSalePrice_KeyPress);
            // 
            // txtBarCode
            // 
            this.txtBarCode.BackColor = System.Drawing.Color.White;
            this.txtBarCode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtBarCode.HintText = null;
            this.txtBarCode.Location = new System.Drawing.Point(70, 78);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(187, 26);
            this.txtBarCode.TabIndex = 0;
            this.txtBarCode.TextHeight = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(264, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 78;
            this.label6.Text = "商品性质：";
            // 
            // cmbItemFlag
            // 
            this.cmbItemFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemFlag.FormattingEnabled = true;
            this.cmbItemFlag.Items.AddRange(new object[] {
            "00、普通商品",
            "01、称重商品",
            "02、计份商品"});
            this.cmbItemFlag.Location = new System.Drawing.Point(333, 147);
            this.cmbItemFlag.Name = "cmbItemFlag";
            this.cmbItemFlag.Size = new System.Drawing.Size(132, 25);
            this.cmbItemFlag.TabIndex = 79;
            // 
            // FrmNewItemInfoDT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 384);
            this.Controls.Add(this.panelLine1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "FrmNewItemInfoDT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmNewItemInfo";
            this.Activated += new System.EventHandler(this.FrmNewItemInfo_Activated);
            this.Load += new System.EventHandler(this.FrmNewItemInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmNewItemInfo_KeyDown);
            this.panelLine1.ResumeLayout(false);
            this.panelLine1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalePrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnInPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine1;
        private System.Windows.Forms.CheckBox chkIsDiscount;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnSize;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkIsStock;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnUnit;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnSalePrice;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnName;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnInPrice;
        private System.Windows.Forms.TextBox txtUnit;
        private System.Windows.Forms.Label label4;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntClose;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnNew;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtInPrice;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtItemName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblbarCode;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtSalePrice;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtBarCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbItemFlag;
    }
}
