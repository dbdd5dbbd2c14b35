namespace MILELOR.Clound.VALVOZO
{
    partial class FrmSelItemInfoDT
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelItemInfoDT));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLine2 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.btnPageQuery = new MILELOR.Cloud.POS.ControlEx.BtnPageNew();
            this.btnOk = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panelLine1 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.chkSelAll = new System.Windows.Forms.CheckBox();
            this.dgvItemlist = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLine7 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.ColSeleded = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColItem_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSoft_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem_flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSub_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBar_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColInPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSalePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panelLine2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
            this.panelLine1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panelLine1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panelLine2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 709);
            this.panel1.TabIndex = 33;
            // 
            // panelLine2
            // 
            this.panelLine2.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine2.BorderType = System.Windows.Forms.DockStyle.Top;
            this.panelLine2.Controls.Add(this.btnPageQuery);
            this.panelLine2.Controls.Add(this.btnOk);
            this.panelLine2.CornerRadius = 8;
            this.panelLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLine2.GotColor = System.Drawing.Color.Transparent;
            this.panelLine2.Grp = 1;
            this.panelLine2.Location = new System.Drawing.Point(0, 643);
            this.panelLine2.LostColor = System.Drawing.Color.Transparent;
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Size = new System.Drawing.Size(930, 64);
            this.panelLine2.TabIndex = 35;
            // 
            // btnPageQuery
            // 
            this.btnPageQuery.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnPageQuery.indexPage = 1;
            this.btnPageQuery.Location = new System.Drawing.Point(18, 7);
            this.btnPageQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPageQuery.Name = "btnPageQuery";
            this.btnPageQuery.pageCount = 1;
            this.btnPageQuery.pageSize = 50;
            this.btnPageQuery.Size = new System.Drawing.Size(320, 50);
            this.btnPageQuery.TabIndex = 34;
            // 
            // btnOk
            // 
            this.btnOk.BorderColor = System.Drawing.Color.Transparent;
            this.btnOk.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnOk.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.STYLE6;
            this.btnOk.ButtonGotColor = System.Drawing.Color.FromArgb(13, 202, 220);
            this.btnOk.ButtonLostColor = System.Drawing.Color.FromArgb(21, 184, 199);
            this.btnOk.ButtonText = "确定";
            this.btnOk.CornerRadius = 8;
            this.btnOk.EnterColor = System.Drawing.Color.Green;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnOk.ForeFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnOk.Grp = 2;
            this.btnOk.HotKey = "";
            this.btnOk.IsPay = "0";
            this.btnOk.Location = new System.Drawing.Point(744, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(83, 47);
            this.btnOk.TabIndex = 15;
            this.btnOk.TabStop = false;
            this.btnOk.Text = "保存(F10)";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelLine1
            // 
            this.panelLine1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine1.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine1.Controls.Add(this.chkSelAll);
            this.panelLine1.Controls.Add(this.dgvItemlist);
            this.panelLine1.CornerRadius = 8;
            this.panelLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.GotColor = System.Drawing.Color.Transparent;
            this.panelLine1.Grp = 1;
            this.panelLine1.Location = new System.Drawing.Point(0, 54);
            this.panelLine1.LostColor = System.Drawing.Color.Transparent;
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(930, 589);
            this.panelLine1.TabIndex = 0;
            // 
            // chkSelAll
            // 
            this.chkSelAll.AutoSize = true;
            this.chkSelAll.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.chkSelAll.Checked = true;
            this.chkSelAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelAll.ForeColor = System.Drawing.Color.White;
            this.chkSelAll.Location = new System.Drawing.Point(19, 11);
            this.chkSelAll.Name = "chkSelAll";
            this.chkSelAll.Size = new System.Drawing.Size(15, 14);
            this.chkSelAll.TabIndex = 19;
            this.chkSelAll.UseVisualStyleBackColor = false;
            this.chkSelAll.CheckedChanged += new System.EventHandler(this.chkSelAll_CheckedChanged);
            // 
            // dgvItemlist
            // 
            this.dgvItemlist.AllowUserToAddRows = false;
            this.dgvItemlist.AllowUserToDeleteRows = false;
            this.dgvItemlist.AllowUserToResizeRows = false;
            this.dgvItemlist.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItemlist.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvItemlist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvItemlist.ColumnHeadersHeight = 35;
            this.dgvItemlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColSeleded,
            this.ColItem_id,
            this.col_no,
            this.ColSoft_id,
            this.ColItem_flag,
            this.ColItem_Name,
            this.ColSub_no,
            this.ColBar_code,
            this.ColSize,
            this.ColUnit,
            this.ColStock,
            this.ColInPrice,
            this.ColSalePrice});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemlist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItemlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemlist.EnableHeadersVisualStyles = false;
            this.dgvItemlist.Location = new System.Drawing.Point(0, 0);
            this.dgvItemlist.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.dgvItemlist.MultiSelect = false;
            this.dgvItemlist.Name = "dgvItemlist";
            this.dgvItemlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemlist.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItemlist.RowHeadersVisible = false;
            this.dgvItemlist.RowHeadersWidth = 50;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.dgvItemlist.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItemlist.RowTemplate.Height = 30;
            this.dgvItemlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItemlist.Size = new System.Drawing.Size(930, 589);
            this.dgvItemlist.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelLine7);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(930, 54);
            this.panel2.TabIndex = 33;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolMain_MouseDown);
            // 
            // panelLine7
            // 
            this.panelLine7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.panelLine7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLine7.BackgroundImage")));
            this.panelLine7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelLine7.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine7.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine7.CornerRadius = 8;
            this.panelLine7.GotColor = System.Drawing.Color.Transparent;
            this.panelLine7.Grp = 1;
            this.panelLine7.Location = new System.Drawing.Point(882, 15);
            this.panelLine7.LostColor = System.Drawing.Color.Transparent;
            this.panelLine7.Name = "panelLine7";
            this.panelLine7.Size = new System.Drawing.Size(27, 27);
            this.panelLine7.TabIndex = 18;
            this.panelLine7.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lblTitle.Location = new System.Drawing.Point(14, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(103, 29);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "选择商品";
            // 
            // ColSeleded
            // 
            this.ColSeleded.Frozen = true;
            this.ColSeleded.HeaderText = "";
            this.ColSeleded.Name = "ColSeleded";
            this.ColSeleded.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColSeleded.Width = 50;
            // 
            // ColItem_id
            // 
            this.ColItem_id.HeaderText = "ColItem_id";
            this.ColItem_id.Name = "ColItem_id";
            this.ColItem_id.Visible = false;
            // 
            // col_no
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_no.DefaultCellStyle = dataGridViewCellStyle5;
            this.col_no.HeaderText = "序列";
            this.col_no.Name = "col_no";
            this.col_no.Width = 50;
            // 
            // ColSoft_id
            // 
            this.ColSoft_id.HeaderText = "企业ID";
            this.ColSoft_id.Name = "ColSoft_id";
            this.ColSoft_id.Visible = false;
            // 
            // ColItem_flag
            // 
            this.ColItem_flag.HeaderText = "ColItem_flag";
            this.ColItem_flag.Name = "ColItem_flag";
            this.ColItem_flag.Visible = false;
            // 
            // ColItem_Name
            // 
            this.ColItem_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColItem_Name.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColItem_Name.HeaderText = "商品名称";
            this.ColItem_Name.MinimumWidth = 100;
            this.ColItem_Name.Name = "ColItem_Name";
            // 
            // ColSub_no
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColSub_no.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColSub_no.HeaderText = "货号";
            this.ColSub_no.Name = "ColSub_no";
            this.ColSub_no.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColSub_no.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColBar_code
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColBar_code.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColBar_code.HeaderText = "条码";
            this.ColBar_code.Name = "ColBar_code";
            // 
            // ColSize
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColSize.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColSize.HeaderText = "规格";
            this.ColSize.Name = "ColSize";
            // 
            // ColUnit
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.ColUnit.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColUnit.HeaderText = "单位";
            this.ColUnit.Name = "ColUnit";
            // 
            // ColStock
            // 
            this.ColStock.HeaderText = "库存数";
            this.ColStock.Name = "ColStock";
            // 
            // ColInPrice
            // 
            this.ColInPrice.HeaderText = "进价";
            this.ColInPrice.Name = "ColInPrice";
            // 
            // ColSalePrice
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColSalePrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColSalePrice.HeaderText = "售价";
            this.ColSalePrice.Name = "ColSalePrice";
            // 
            // FrmSelItemInfoDT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(932, 709);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSelItemInfoDT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSelItemInfo";
            this.Load += new System.EventHandler(this.FrmSelItemInfo_Load);
            this.panel1.ResumeLayout(false);
            this.panelLine2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
            this.panelLine1.ResumeLayout(false);
            this.panelLine1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkSelAll;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnOk;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine2;
        private MILELOR.Cloud.POS.ControlEx.BtnPageNew btnPageQuery;
        private System.Windows.Forms.DataGridView dgvItemlist;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColSeleded;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSoft_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem_flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSub_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBar_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColInPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSalePrice;
    }
}
