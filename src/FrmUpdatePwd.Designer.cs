namespace MILELOR.Clound.VALVOZO
{
    partial class FrmUpdatePwd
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdatePwd));
            this.panelLine1 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.lblMsg = new System.Windows.Forms.Label();
            this.bntClose = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnUpdate = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.picValidCode = new System.Windows.Forms.PictureBox();
            this.btnmobilecode = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.txtMoblieCode = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.label10 = new System.Windows.Forms.Label();
            this.txtValidCode = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txtRegMobile = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tmrCountdown = new System.Windows.Forms.Timer(this.components);
            this.panelLine1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bntClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValidCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnmobilecode)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLine1
            // 
            this.panelLine1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLine1.BorderType = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.Controls.Add(this.lblMsg);
            this.panelLine1.Controls.Add(this.bntClose);
            this.panelLine1.Controls.Add(this.btnUpdate);
            this.panelLine1.Controls.Add(this.picValidCode);
            this.panelLine1.Controls.Add(this.btnmobilecode);
            this.panelLine1.Controls.Add(this.txtMoblieCode);
            this.panelLine1.Controls.Add(this.label10);
            this.panelLine1.Controls.Add(this.txtValidCode);
            this.panelLine1.Controls.Add(this.label9);
            this.panelLine1.Controls.Add(this.txtRegMobile);
            this.panelLine1.Controls.Add(this.label3);
            this.panelLine1.Controls.Add(this.lblTitle);
            this.panelLine1.CornerRadius = 8;
            this.panelLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.GotColor = System.Drawing.Color.Transparent;
            this.panelLine1.Grp = 1;
            this.panelLine1.Location = new System.Drawing.Point(0, 0);
            this.panelLine1.LostColor = System.Drawing.Color.Transparent;
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(645, 296);
            this.panelLine1.TabIndex = 0;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(11, 269);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 17);
            this.lblMsg.TabIndex = 65;
            // 
            // bntClose
            // 
            this.bntClose.BorderColor = System.Drawing.Color.Transparent;
            this.bntClose.BorderType = System.Windows.Forms.DockStyle.None;
            this.bntClose.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.RoundRect;
            this.bntClose.ButtonGotColor = System.Drawing.Color.FromArgb(235, 151, 68);
            this.bntClose.ButtonLostColor = System.Drawing.Color.FromArgb(235, 151, 68);
            this.bntClose.ButtonText = "取消(Esc)";
            this.bntClose.CornerRadius = 8;
            this.bntClose.EnterColor = System.Drawing.Color.Green;
            this.bntClose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.bntClose.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bntClose.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.bntClose.Grp = 2;
            this.bntClose.HotKey = "";
            this.bntClose.IsPay = "0";
            this.bntClose.Location = new System.Drawing.Point(529, 226);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(100, 50);
            this.bntClose.TabIndex = 64;
            this.bntClose.TabStop = false;
            this.bntClose.Text = "取消(Esc)";
            this.bntClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bntClose.Click += new System.EventHandler(this.bntClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.BorderColor = System.Drawing.Color.Transparent;
            this.btnUpdate.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnUpdate.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.RoundRect;
            this.btnUpdate.ButtonGotColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnUpdate.ButtonLostColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnUpdate.ButtonText = "确认(F1)";
            this.btnUpdate.CornerRadius = 8;
            this.btnUpdate.EnterColor = System.Drawing.Color.Green;
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnUpdate.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnUpdate.ForeFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnUpdate.Grp = 2;
            this.btnUpdate.HotKey = "";
            this.btnUpdate.IsPay = "0";
            this.btnUpdate.Location = new System.Drawing.Point(400, 226);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 50);
            this.btnUpdate.TabIndex = 63;
            this.btnUpdate.TabStop = false;
            this.btnUpdate.Text = "取消(Esc)";
            this.btnUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // picValidCode
            // 
            this.picValidCode.Location = new System.Drawing.Point(520, 111);
            this.picValidCode.Name = "picValidCode";
            this.picValidCode.Size = new System.Drawing.Size(120, 50);
            this.picValidCode.TabIndex = 62;
            this.picValidCode.TabStop = false;
            this.picValidCode.Click += new System.EventHandler(this.picValidCode_Click);
            // 
            // btnmobilecode
            // 
            this.btnmobilecode.BorderColor = System.Drawing.Color.Transparent;
            this.btnmobilecode.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnmobilecode.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.RoundRect;
            this.btnmobilecode.ButtonGotColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.btnmobilecode.ButtonLostColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnmobilecode.ButtonText = "获取验证码";
            this.btnmobilecode.CornerRadius = 8;
            this.btnmobilecode.EnterColor = System.Drawing.Color.Green;
            this.btnmobilecode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnmobilecode.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnmobilecode.ForeFont = new System.Drawing.Font("微软雅黑", 9F);
            this.btnmobilecode.Grp = 2;
            this.btnmobilecode.HotKey = "";
            this.btnmobilecode.IsPay = "0";
            this.btnmobilecode.Location = new System.Drawing.Point(521, 173);
            this.btnmobilecode.Name = "btnmobilecode";
            this.btnmobilecode.Size = new System.Drawing.Size(108, 34);
            this.btnmobilecode.TabIndex = 61;
            this.btnmobilecode.TabStop = false;
            this.btnmobilecode.Text = "取消(Esc)";
            this.btnmobilecode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnmobilecode.Click += new System.EventHandler(this.btnmobilecode_Click);
            // 
            // txtMoblieCode
            // 
            this.txtMoblieCode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtMoblieCode.ForeColor = System.Drawing.Color.FromArgb(106, 107, 107);
            this.txtMoblieCode.HintText = "请输入手机号验证码";
            this.txtMoblieCode.Location = new System.Drawing.Point(140, 173);
            this.txtMoblieCode.Name = "txtMoblieCode";
            this.txtMoblieCode.Size = new System.Drawing.Size(375, 34);
            this.txtMoblieCode.TabIndex = 2;
            this.txtMoblieCode.TextHeight = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(106, 107, 107);
            this.label10.Location = new System.Drawing.Point(14, 176);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(132, 27);
            this.label10.TabIndex = 59;
            this.label10.Text = "手机验证码：";
            // 
            // txtValidCode
            // 
            this.txtValidCode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtValidCode.ForeColor = System.Drawing.Color.FromArgb(106, 107, 107);
            this.txtValidCode.HintText = "请输入图形验证码";
            this.txtValidCode.Location = new System.Drawing.Point(140, 120);
            this.txtValidCode.Name = "txtValidCode";
            this.txtValidCode.Size = new System.Drawing.Size(375, 34);
            this.txtValidCode.TabIndex = 1;
            this.txtValidCode.TextHeight = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(106, 107, 107);
            this.label9.Location = new System.Drawing.Point(14, 123);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(132, 27);
            this.label9.TabIndex = 57;
            this.label9.Text = "图形验证码：";
            // 
            // txtRegMobile
            // 
            this.txtRegMobile.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtRegMobile.ForeColor = System.Drawing.Color.FromArgb(106, 107, 107);
            this.txtRegMobile.HintText = "请输入手机号(必填)";
            this.txtRegMobile.Location = new System.Drawing.Point(140, 63);
            this.txtRegMobile.Name = "txtRegMobile";
            this.txtRegMobile.Size = new System.Drawing.Size(375, 34);
            this.txtRegMobile.TabIndex = 0;
            this.txtRegMobile.TextHeight = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(106, 107, 107);
            this.label3.Location = new System.Drawing.Point(54, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 27);
            this.label3.TabIndex = 55;
            this.label3.Text = "手机号：";
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(643, 41);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "修改密码";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrCountdown
            // 
            this.tmrCountdown.Interval = 1000;
            this.tmrCountdown.Tick += new System.EventHandler(this.tmrCountdown_Tick);
            // 
            // FrmUpdatePwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(645, 296);
            this.Controls.Add(this.panelLine1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdatePwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUpdatePwd";
            this.Load += new System.EventHandler(this.FrmUpdatePwd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUpdatePwd_KeyDown);
            this.panelLine1.ResumeLayout(false);
            this.panelLine1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bntClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picValidCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnmobilecode)).EndInit();
            this.ResumeLayout(false);
        }

        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picValidCode;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnmobilecode;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtMoblieCode;
        private System.Windows.Forms.Label label10;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtValidCode;
        private System.Windows.Forms.Label label9;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtRegMobile;
        private System.Windows.Forms.Label label3;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntClose;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnUpdate;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Timer tmrCountdown;
    }
}
