namespace MILELOR.Clound.VALVOZO
{
    partial class FrmDisAllBrileNor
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
            this.lblPayable = new System.Windows.Forms.Label();
            this.rbDiscount = new System.Windows.Forms.RadioButton();
            this.rbPrice = new System.Windows.Forms.RadioButton();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPayable
            // 
            this.lblPayable.Location = new System.Drawing.Point(20, 15);
            this.lblPayable.Name = "lblPayable";
            this.lblPayable.Size = new System.Drawing.Size(300, 24);
            // 
            // rbDiscount
            // 
            this.rbDiscount.Checked = true;
            this.rbDiscount.Location = new System.Drawing.Point(20, 45);
            this.rbDiscount.Name = "rbDiscount";
            this.rbDiscount.Size = new System.Drawing.Size(130, 26);
            this.rbDiscount.Text = "折扣(%)";
            this.rbDiscount.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbPrice
            // 
            this.rbPrice.Location = new System.Drawing.Point(160, 45);
            this.rbPrice.Name = "rbPrice";
            this.rbPrice.Size = new System.Drawing.Size(130, 26);
            this.rbPrice.Text = "整单净价";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(20, 80);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(260, 26);
            this.txtValue.TabIndex = 0;
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(285, 83);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(35, 24);
            this.lblUnit.Text = "%";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(120, 125);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(95, 32);
            this.btnOk.Text = "确定(Enter)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(225, 125);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 32);
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmDisAllBrileNor
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 175);
            this.Controls.Add(this.lblPayable);
            this.Controls.Add(this.rbDiscount);
            this.Controls.Add(this.rbPrice);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDisAllBrileNor";
            this.Text = "整单折扣";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPayable;
        private System.Windows.Forms.RadioButton rbDiscount;
        private System.Windows.Forms.RadioButton rbPrice;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
