namespace MILELOR.Clound.VALVOZO
{
    partial class FrmSetupBrileNor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSetupBrileNor));
            this.SaveFileDia = new System.Windows.Forms.SaveFileDialog();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnElebalance = new MILELOR.Cloud.POS.ControlEx.BtnState();
            this.bntPrintPage = new MILELOR.Cloud.POS.ControlEx.BtnState();
            this.bntPrintSet = new MILELOR.Cloud.POS.ControlEx.BtnState();
            this.btnExcomm = new MILELOR.Cloud.POS.ControlEx.BtnState();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlWPaySet = new MILELOR.Cloud.POS.ControlEx.Setup.PanelWPaySet();
            this.pnlElebalance = new MILELOR.Cloud.POS.ControlEx.PanelElebalance();
            this.PnlPrintSet = new MILELOR.Cloud.POS.ControlEx.PanelPrintSet();
            this.pnlPageSet = new MILELOR.Cloud.POS.ControlEx.PanelPageSet();
            this.bntex8 = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnState2 = new MILELOR.Cloud.POS.ControlEx.BtnState();
            this.pnlTitle.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnElebalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntPrintPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntPrintSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExcomm)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bntex8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnState2)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(887, 52);
            this.pnlTitle.TabIndex = 1;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Location = new System.Drawing.Point(70, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "系统参数设置";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 668);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(887, 68);
            this.panel3.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.btnClose.BorderType = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.RoundRect;
            this.btnClose.ButtonGotColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.btnClose.ButtonLostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnClose.ButtonText = "保存并返回(Esc)";
            this.btnClose.CornerRadius = 8;
            this.btnClose.EnterColor = System.Drawing.Color.Green;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnClose.ForeFont = new System.Drawing.Font("微软雅黑", 9F);
            this.btnClose.Grp = 2;
            this.btnClose.HotKey = "";
            this.btnClose.IsPay = "0";
            this.btnClose.Location = new System.Drawing.Point(734, 1);
            this.btnClose.Margin = new System.Windows.Forms.Padding(50);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(126, 65);
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "返回(Esc)";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panel5.Controls.Add(this.btnElebalance);
            this.panel5.Controls.Add(this.bntPrintPage);
            this.panel5.Controls.Add(this.bntPrintSet);
            this.panel5.Controls.Add(this.btnExcomm);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(176, 668);
            this.panel5.TabIndex = 3;
            // 
            // btnElebalance
            // 
            this.btnElebalance.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnElebalance.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.btnElebalance.BorderType = System.Windows.Forms.DockStyle.Top;
            this.btnElebalance.ButtonGotColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.btnElebalance.ButtonLostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnElebalance.ButtonText = "通讯秤设置";
            this.btnElebalance.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnElebalance.Grp = 2;
            this.btnElebalance.Location = new System.Drawing.Point(0, 129);
            this.btnElebalance.Name = "btnElebalance";
            this.btnElebalance.Size = new System.Drawing.Size(176, 43);
            this.btnElebalance.TabIndex = 5;
            this.btnElebalance.TabStop = false;
            this.btnElebalance.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnElebalance.Click += new System.EventHandler(this.btnElebalance_Click);
            // 
            // bntPrintPage
            // 
            this.bntPrintPage.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.bntPrintPage.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.bntPrintPage.BorderType = System.Windows.Forms.DockStyle.Top;
            this.bntPrintPage.ButtonGotColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.bntPrintPage.ButtonLostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.bntPrintPage.ButtonText = "打印小票";
            this.bntPrintPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.bntPrintPage.Grp = 2;
            this.bntPrintPage.Location = new System.Drawing.Point(0, 86);
            this.bntPrintPage.Name = "bntPrintPage";
            this.bntPrintPage.Size = new System.Drawing.Size(176, 43);
            this.bntPrintPage.TabIndex = 2;
            this.bntPrintPage.TabStop = false;
            this.bntPrintPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntPrintPage.Click += new System.EventHandler(this.bntPrintPage_Click);
            // 
            // bntPrintSet
            // 
            this.bntPrintSet.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.bntPrintSet.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.bntPrintSet.BorderType = System.Windows.Forms.DockStyle.Top;
            this.bntPrintSet.ButtonGotColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.bntPrintSet.ButtonLostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.bntPrintSet.ButtonText = "打印设置";
            this.bntPrintSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.bntPrintSet.Grp = 2;
            this.bntPrintSet.Location = new System.Drawing.Point(0, 43);
            this.bntPrintSet.Name = "bntPrintSet";
            this.bntPrintSet.Size = new System.Drawing.Size(176, 43);
            this.bntPrintSet.TabIndex = 1;
            this.bntPrintSet.TabStop = false;
            this.bntPrintSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntPrintSet.Click += new System.EventHandler(this.bntPrintSet_Click);
            // 
            // btnExcomm
            // 
            this.btnExcomm.BackColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.btnExcomm.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.btnExcomm.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnExcomm.ButtonGotColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.btnExcomm.ButtonLostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnExcomm.ButtonText = "通用设置";
            this.btnExcomm.Checked = true;
            this.btnExcomm.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnExcomm.Grp = 2;
            this.btnExcomm.Location = new System.Drawing.Point(0, 0);
            this.btnExcomm.Name = "btnExcomm";
            this.btnExcomm.Size = new System.Drawing.Size(176, 43);
            this.btnExcomm.TabIndex = 0;
            this.btnExcomm.TabStop = false;
            this.btnExcomm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExcomm.Click += new System.EventHandler(this.btnExcomm_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panel2.Controls.Add(this.pnlMain);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 52);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(887, 736);
            this.panel2.TabIndex = 2;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlWPaySet);
            this.pnlMain.Controls.Add(this.pnlElebalance);
            this.pnlMain.Controls.Add(this.PnlPrintSet);
            this.pnlMain.Controls.Add(this.pnlPageSet);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(176, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(711, 668);
            this.pnlMain.TabIndex = 4;
            // 
            // pnlWPaySet
            // 
            this.pnlWPaySet.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.pnlWPaySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWPaySet.Location = new System.Drawing.Point(0, 0);
            this.pnlWPaySet.Name = "pnlWPaySet";
            this.pnlWPaySet.Size = new System.Drawing.Size(711, 668);
            this.pnlWPaySet.TabIndex = 4;
            // 
            // pnlElebalance
            // 
            this.pnlElebalance.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.pnlElebalance.Location = new System.Drawing.Point(255, 351);
            this.pnlElebalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlElebalance.Name = "pnlElebalance";
            this.pnlElebalance.Size = new System.Drawing.Size(321, 158);
            this.pnlElebalance.TabIndex = 6;
            this.pnlElebalance.Visible = false;
            // 
            // PnlPrintSet
            // 
            this.PnlPrintSet.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.PnlPrintSet.Location = new System.Drawing.Point(192, 104);
            this.PnlPrintSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PnlPrintSet.Name = "PnlPrintSet";
            this.PnlPrintSet.Size = new System.Drawing.Size(152, 57);
            this.PnlPrintSet.TabIndex = 1;
            // 
            // pnlPageSet
            // 
            this.pnlPageSet.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.pnlPageSet.Location = new System.Drawing.Point(92, 287);
            this.pnlPageSet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlPageSet.Name = "pnlPageSet";
            this.pnlPageSet.Size = new System.Drawing.Size(152, 57);
            this.pnlPageSet.TabIndex = 3;
            this.pnlPageSet.Tag = "打印小票";
            // 
            // bntex8
            // 
            this.bntex8.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.bntex8.BorderType = System.Windows.Forms.DockStyle.None;
            this.bntex8.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.RoundRect;
            this.bntex8.ButtonGotColor = System.Drawing.Color.FromArgb(153, 147, 145);
            this.bntex8.ButtonLostColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.bntex8.ButtonText = "选择商品";
            this.bntex8.CornerRadius = 8;
            this.bntex8.EnterColor = System.Drawing.Color.Green;
            this.bntex8.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bntex8.ForeFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.bntex8.Grp = 2;
            this.bntex8.HotKey = "";
            this.bntex8.IsPay = "0";
            this.bntex8.Location = new System.Drawing.Point(98, 10);
            this.bntex8.Name = "bntex8";
            this.bntex8.Size = new System.Drawing.Size(86, 30);
            this.bntex8.TabIndex = 3;
            this.bntex8.TabStop = false;
            this.bntex8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnState2
            // 
            this.btnState2.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnState2.BorderColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.btnState2.BorderType = System.Windows.Forms.DockStyle.Top;
            this.btnState2.ButtonGotColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.btnState2.ButtonLostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnState2.ButtonText = "条码设计打印";
            this.btnState2.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnState2.Grp = 2;
            this.btnState2.Location = new System.Drawing.Point(0, 301);
            this.btnState2.Name = "btnState2";
            this.btnState2.Size = new System.Drawing.Size(176, 43);
            this.btnState2.TabIndex = 9;
            this.btnState2.TabStop = false;
            this.btnState2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmSetupBrileNor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(887, 788);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSetupBrileNor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "A4";
            this.Text = "FrmSetup";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSetup_FormClosing);
            this.Load += new System.EventHandler(this.FrmSetup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSetup_KeyDown);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnElebalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntPrintPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bntPrintSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExcomm)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bntex8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnState2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label label1;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntex8;
        private MILELOR.Cloud.POS.ControlEx.BtnState btnState2;
        private System.Windows.Forms.SaveFileDialog SaveFileDia;
        private System.Windows.Forms.Panel panel3;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnClose;
        private System.Windows.Forms.Panel panel5;
        private MILELOR.Cloud.POS.ControlEx.BtnState bntPrintPage;
        private MILELOR.Cloud.POS.ControlEx.BtnState bntPrintSet;
        private MILELOR.Cloud.POS.ControlEx.BtnState btnExcomm;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlMain;
        private MILELOR.Cloud.POS.ControlEx.PanelPrintSet PnlPrintSet;
        private MILELOR.Cloud.POS.ControlEx.PanelPageSet pnlPageSet;
        private MILELOR.Cloud.POS.ControlEx.BtnState btnElebalance;
        private MILELOR.Cloud.POS.ControlEx.PanelElebalance pnlElebalance;
        private MILELOR.Cloud.POS.ControlEx.Setup.PanelWPaySet pnlWPaySet;
    }
}
