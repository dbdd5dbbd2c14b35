namespace MILELOR.Clound.VALVOZO
{
    partial class FrmSaleBrileNor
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

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblSellWay = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.lblVipTitle = new System.Windows.Forms.Label();
            this.txtVip = new System.Windows.Forms.TextBox();
            this.lblVip = new System.Windows.Forms.Label();
            this.pnlCart = new System.Windows.Forms.Panel();
            this.lblHead = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.flpKeys = new System.Windows.Forms.FlowLayoutPanel();
            this.btnQty = new System.Windows.Forms.Button();
            this.btnAmt = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnPwd = new System.Windows.Forms.Button();
            this.btnItems = new System.Windows.Forms.Button();
            this.btnPD = new System.Windows.Forms.Button();
            this.btnPI = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnPay = new System.Windows.Forms.Button();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblTotalTitle = new System.Windows.Forms.Label();
            this.ucWeight1 = new MILELOR.Clound.VALVOZO.ucWeight();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.flpKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblSellWay);
            this.pnlTop.Controls.Add(this.txtBarcode);
            this.pnlTop.Controls.Add(this.lblBarcode);
            this.pnlTop.Controls.Add(this.lblVipTitle);
            this.pnlTop.Controls.Add(this.txtVip);
            this.pnlTop.Controls.Add(this.lblVip);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Height = 50;
            this.pnlTop.Name = "pnlTop";
            // 
            // lblBarcode
            // 
            this.lblBarcode.Location = new System.Drawing.Point(10, 14);
            this.lblBarcode.Size = new System.Drawing.Size(60, 24);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Text = "条码:";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(70, 10);
            this.txtBarcode.Size = new System.Drawing.Size(300, 28);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarcode_KeyDown);
            // 
            // lblSellWay
            // 
            this.lblSellWay.Location = new System.Drawing.Point(390, 14);
            this.lblSellWay.Size = new System.Drawing.Size(80, 24);
            this.lblSellWay.Name = "lblSellWay";
            this.lblSellWay.ForeColor = System.Drawing.Color.Red;
            this.lblSellWay.Text = "销售";
            // 
            // lblVipTitle
            // 
            this.lblVipTitle.Location = new System.Drawing.Point(480, 14);
            this.lblVipTitle.Size = new System.Drawing.Size(50, 24);
            this.lblVipTitle.Name = "lblVipTitle";
            this.lblVipTitle.Text = "会员:";
            // 
            // txtVip
            // 
            this.txtVip.Location = new System.Drawing.Point(530, 10);
            this.txtVip.Size = new System.Drawing.Size(160, 28);
            this.txtVip.Name = "txtVip";
            this.txtVip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVip_KeyDown);
            // 
            // lblVip
            // 
            this.lblVip.Location = new System.Drawing.Point(700, 14);
            this.lblVip.Size = new System.Drawing.Size(200, 24);
            this.lblVip.Name = "lblVip";
            this.lblVip.ForeColor = System.Drawing.Color.Blue;
            // 
            // pnlCart
            // 
            this.pnlCart.AutoScroll = true;
            this.pnlCart.BackColor = System.Drawing.Color.White;
            this.pnlCart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCart.Name = "pnlCart";
            // 
            // lblHead
            // 
            this.lblHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHead.Height = 26;
            this.lblHead.Name = "lblHead";
            this.lblHead.BackColor = System.Drawing.Color.Gainsboro;
            this.lblHead.Text = "品名";
            this.lblHead.Controls.Add(new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Right, Width = 90, Text = "数量", TextAlign = System.Drawing.ContentAlignment.MiddleRight });
            this.lblHead.Controls.Add(new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Right, Width = 90, Text = "单价", TextAlign = System.Drawing.ContentAlignment.MiddleRight });
            this.lblHead.Controls.Add(new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Right, Width = 100, Text = "金额", TextAlign = System.Drawing.ContentAlignment.MiddleRight });
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.flpKeys);
            this.pnlBottom.Controls.Add(this.lblCount);
            this.pnlBottom.Controls.Add(this.lblLast);
            this.pnlBottom.Controls.Add(this.lblTotal);
            this.pnlBottom.Controls.Add(this.lblTotalTitle);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Height = 150;
            this.pnlBottom.Name = "pnlBottom";
            // 
            // lblTotalTitle
            // 
            this.lblTotalTitle.Location = new System.Drawing.Point(10, 10);
            this.lblTotalTitle.Size = new System.Drawing.Size(70, 30);
            this.lblTotalTitle.Name = "lblTotalTitle";
            this.lblTotalTitle.Text = "合计:";
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.Red;
            this.lblTotal.Location = new System.Drawing.Point(80, 2);
            this.lblTotal.Size = new System.Drawing.Size(180, 40);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "0.00";
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(270, 10);
            this.lblCount.Size = new System.Drawing.Size(120, 30);
            this.lblCount.Name = "lblCount";
            this.lblCount.Text = "0";
            // 
            // flpKeys
            // 
            this.flpKeys.Controls.Add(this.btnQty);
            this.flpKeys.Controls.Add(this.btnAmt);
            this.flpKeys.Controls.Add(this.btnDel);
            this.flpKeys.Controls.Add(this.btnReturn);
            this.flpKeys.Controls.Add(this.btnSetup);
            this.flpKeys.Controls.Add(this.btnPD);
            this.flpKeys.Controls.Add(this.btnPI);
            this.flpKeys.Controls.Add(this.btnPwd);
            this.flpKeys.Controls.Add(this.btnPay);
            this.flpKeys.Controls.Add(this.btnItems);
            this.flpKeys.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpKeys.Height = 100;
            this.flpKeys.Name = "flpKeys";
            // 
            // btnQty
            // 
            this.btnQty.Size = new System.Drawing.Size(110, 42);
            this.btnQty.Name = "btnQty";
            this.btnQty.Text = "数量(F2)";
            this.btnQty.Click += new System.EventHandler(this.btnQty_Click);
            // 
            // btnAmt
            // 
            this.btnAmt.Size = new System.Drawing.Size(110, 42);
            this.btnAmt.Name = "btnAmt";
            this.btnAmt.Text = "金额(F3)";
            this.btnAmt.Click += new System.EventHandler(this.btnAmt_Click);
            // 
            // btnDel
            // 
            this.btnDel.Size = new System.Drawing.Size(110, 42);
            this.btnDel.Name = "btnDel";
            this.btnDel.Text = "删除(Del)";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnPay
            // 
            this.btnPay.Size = new System.Drawing.Size(110, 42);
            this.btnPay.Name = "btnPay";
            this.btnPay.Text = "结算(F12)";
            this.btnPay.Click += new System.EventHandler(this.btnPay_Click);
            // 
            // lblLast
            // 
            this.lblLast.Location = new System.Drawing.Point(400, 10);
            this.lblLast.Size = new System.Drawing.Size(500, 30);
            this.lblLast.Name = "lblLast";
            // 
            // btnReturn
            // 
            this.btnReturn.Size = new System.Drawing.Size(110, 42);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Text = "退货(F6)";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Size = new System.Drawing.Size(110, 42);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Text = "设置(F9)";
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // ucWeight1
            // 
            this.ucWeight1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucWeight1.Height = 111;
            this.ucWeight1.Name = "ucWeight1";
            // 
            // btnPwd
            // 
            this.btnPwd.Size = new System.Drawing.Size(110, 42);
            this.btnPwd.Name = "btnPwd";
            this.btnPwd.Text = "改密(F11)";
            this.btnPwd.Click += new System.EventHandler(this.btnPwd_Click);
            // btnItems
            // 
            this.btnItems.Size = new System.Drawing.Size(110, 42);
            this.btnItems.Name = "btnItems";
            this.btnItems.Text = "商品(F4)";
            this.btnItems.Click += new System.EventHandler(this.btnItems_Click);
            // 
            // btnPD
            // 
            this.btnPD.Size = new System.Drawing.Size(110, 42);
            this.btnPD.Name = "btnPD";
            this.btnPD.Text = "盘点(F7)";
            this.btnPD.Click += new System.EventHandler(this.btnPD_Click);
            // 
            // btnPI
            // 
            this.btnPI.Size = new System.Drawing.Size(110, 42);
            this.btnPI.Name = "btnPI";
            this.btnPI.Text = "入库(F8)";
            this.btnPI.Click += new System.EventHandler(this.btnPI_Click);
            // 
            // FrmSaleBrileNor
            // 
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.pnlCart);
            this.Controls.Add(this.lblHead);
            this.Controls.Add(this.ucWeight1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.KeyPreview = true;
            this.Name = "FrmSaleBrileNor";
            this.Text = "收银前台";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSaleBrileNor_KeyDown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.flpKeys.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.TextBox txtBarcode;
        private System.Windows.Forms.Label lblSellWay;
        private System.Windows.Forms.Label lblVipTitle;
        private System.Windows.Forms.TextBox txtVip;
        private System.Windows.Forms.Label lblVip;
        private System.Windows.Forms.Panel pnlCart;
        private System.Windows.Forms.Label lblHead;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.FlowLayoutPanel flpKeys;
        private System.Windows.Forms.Button btnQty;
        private System.Windows.Forms.Button btnAmt;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnPwd;
        private System.Windows.Forms.Button btnItems;
        private System.Windows.Forms.Button btnPD;
        private System.Windows.Forms.Button btnPI;
        private System.Windows.Forms.Label lblTotalTitle;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnPay;
        private System.Windows.Forms.Label lblLast;
        public MILELOR.Clound.VALVOZO.ucWeight ucWeight1;
    }
}
