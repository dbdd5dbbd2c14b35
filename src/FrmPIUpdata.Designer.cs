namespace MILELOR.Clound.VALVOZO
{
    partial class FrmPIUpdata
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPIUpdata));
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sortStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle nameStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle subnoStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle barcodeStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle priceStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelLine1 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlClose = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.labelEx1 = new MILELOR.Cloud.POS.ControlEx.LabelEx(this.components);
            this.panelLine2 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.dgvItemlist = new System.Windows.Forms.DataGridView();
            this.ColSeleded = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.PDPIItemInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sheet_sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item_subno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.item_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunit_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSalePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colinPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_totalAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlStock = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.btnDelete = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnSave = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnSelItem = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panel5.SuspendLayout();
            this.panelLine2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).BeginInit();
            this.pnlStock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLine1
            // 
            this.panelLine1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine1.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine1.CornerRadius = 8;
            this.panelLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.GotColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panelLine1.Grp = 1;
            this.panelLine1.Location = new System.Drawing.Point(0, 0);
            this.panelLine1.LostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panelLine1.Margin = new System.Windows.Forms.Padding(3, 11, 3, 11);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(381, 61);
            this.panelLine1.TabIndex = 33;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pnlClose);
            this.panel5.Controls.Add(this.labelEx1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1022, 51);
            this.panel5.TabIndex = 4;
            // 
            // pnlClose
            // 
            this.pnlClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pnlClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlClose.BackgroundImage")));
            this.pnlClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlClose.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.pnlClose.BorderType = System.Windows.Forms.DockStyle.None;
            this.pnlClose.CornerRadius = 8;
            this.pnlClose.GotColor = System.Drawing.Color.Transparent;
            this.pnlClose.Grp = 1;
            this.pnlClose.Location = new System.Drawing.Point(982, 12);
            this.pnlClose.LostColor = System.Drawing.Color.Transparent;
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(27, 27);
            this.pnlClose.TabIndex = 44;
            this.pnlClose.Click += new System.EventHandler(this.pnlClose_Click);
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.labelEx1.BorderType = System.Windows.Forms.DockStyle.None;
            this.labelEx1.BorderWidth = 1;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.labelEx1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEx1.Location = new System.Drawing.Point(12, 5);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(146, 41);
            this.labelEx1.TabIndex = 13;
            this.labelEx1.Text = "采购入库";
            // 
            // panelLine2
            // 
            this.panelLine2.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLine2.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine2.Controls.Add(this.dgvItemlist);
            this.panelLine2.Controls.Add(this.pnlStock);
            this.panelLine2.Controls.Add(this.panel5);
            this.panelLine2.CornerRadius = 8;
            this.panelLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLine2.GotColor = System.Drawing.Color.Transparent;
            this.panelLine2.Grp = 1;
            this.panelLine2.Location = new System.Drawing.Point(0, 0);
            this.panelLine2.LostColor = System.Drawing.Color.Transparent;
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Size = new System.Drawing.Size(1024, 768);
            this.panelLine2.TabIndex = 5;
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
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            headerStyle.ForeColor = System.Drawing.Color.Black;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemlist.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvItemlist.ColumnHeadersHeight = 35;
            this.dgvItemlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColSeleded,
            this.PDPIItemInfo,
            this.item_id,
            this.sheet_sort,
            this.item_name,
            this.item_subno,
            this.item_barcode,
            this.colunit_no,
            this.ColStock,
            this.colQty,
            this.ColSalePrice,
            this.colinPrice,
            this.col_totalAmt});
            defaultStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            defaultStyle.ForeColor = System.Drawing.Color.Black;
            defaultStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemlist.DefaultCellStyle = defaultStyle;
            this.dgvItemlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemlist.EnableHeadersVisualStyles = false;
            this.dgvItemlist.Location = new System.Drawing.Point(0, 51);
            this.dgvItemlist.MultiSelect = false;
            this.dgvItemlist.Name = "dgvItemlist";
            this.dgvItemlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            rowHeaderStyle.ForeColor = System.Drawing.Color.Black;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemlist.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvItemlist.RowHeadersVisible = false;
            this.dgvItemlist.RowHeadersWidth = 50;
            rowsStyle.BackColor = System.Drawing.Color.White;
            this.dgvItemlist.RowsDefaultCellStyle = rowsStyle;
            this.dgvItemlist.RowTemplate.Height = 30;
            this.dgvItemlist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItemlist.Size = new System.Drawing.Size(1022, 654);
            this.dgvItemlist.TabIndex = 25;
            this.dgvItemlist.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemlist_CellEndEdit);
            // 
            // ColSeleded
            // 
            this.ColSeleded.HeaderText = "选择";
            this.ColSeleded.Name = "ColSeleded";
            this.ColSeleded.Visible = false;
            this.ColSeleded.Width = 50;
            // 
            // PDPIItemInfo
            // 
            this.PDPIItemInfo.HeaderText = "PDPIItemInfo";
            this.PDPIItemInfo.Name = "PDPIItemInfo";
            this.PDPIItemInfo.Visible = false;
            // 
            // item_id
            // 
            this.item_id.HeaderText = "item_id";
            this.item_id.Name = "item_id";
            this.item_id.Visible = false;
            // 
            // sheet_sort
            // 
            sortStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sheet_sort.DefaultCellStyle = sortStyle;
            this.sheet_sort.HeaderText = "序列";
            this.sheet_sort.Name = "sheet_sort";
            this.sheet_sort.ReadOnly = true;
            this.sheet_sort.Width = 50;
            // 
            // item_name
            // 
            this.item_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            nameStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.item_name.DefaultCellStyle = nameStyle;
            this.item_name.HeaderText = "商品名称";
            this.item_name.MinimumWidth = 100;
            this.item_name.Name = "item_name";
            this.item_name.ReadOnly = true;
            // 
            // item_subno
            // 
            subnoStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.item_subno.DefaultCellStyle = subnoStyle;
            this.item_subno.HeaderText = "货号";
            this.item_subno.Name = "item_subno";
            this.item_subno.ReadOnly = true;
            this.item_subno.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.item_subno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.item_subno.Width = 150;
            // 
            // item_barcode
            // 
            barcodeStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.item_barcode.DefaultCellStyle = barcodeStyle;
            this.item_barcode.HeaderText = "条码";
            this.item_barcode.Name = "item_barcode";
            this.item_barcode.ReadOnly = true;
            this.item_barcode.Width = 150;
            // 
            // colunit_no
            // 
            this.colunit_no.HeaderText = "单位";
            this.colunit_no.Name = "colunit_no";
            this.colunit_no.ReadOnly = true;
            // 
            // ColStock
            // 
            this.ColStock.HeaderText = "库存数";
            this.ColStock.Name = "ColStock";
            this.ColStock.ReadOnly = true;
            // 
            // colQty
            // 
            this.colQty.HeaderText = "数量";
            this.colQty.Name = "colQty";
            // 
            // ColSalePrice
            // 
            priceStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColSalePrice.DefaultCellStyle = priceStyle;
            this.ColSalePrice.HeaderText = "实价";
            this.ColSalePrice.Name = "ColSalePrice";
            // 
            // colinPrice
            // 
            this.colinPrice.HeaderText = "进价";
            this.colinPrice.Name = "colinPrice";
            this.colinPrice.ReadOnly = true;
            this.colinPrice.Visible = false;
            // 
            // col_totalAmt
            // 
            this.col_totalAmt.HeaderText = "小计";
            this.col_totalAmt.Name = "col_totalAmt";
            this.col_totalAmt.ReadOnly = true;
            // 
            // pnlStock
            // 
            this.pnlStock.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.pnlStock.BorderType = System.Windows.Forms.DockStyle.Top;
            this.pnlStock.Controls.Add(this.btnDelete);
            this.pnlStock.Controls.Add(this.btnSave);
            this.pnlStock.Controls.Add(this.btnSelItem);
            this.pnlStock.CornerRadius = 8;
            this.pnlStock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStock.GotColor = System.Drawing.Color.Transparent;
            this.pnlStock.Grp = 1;
            this.pnlStock.Location = new System.Drawing.Point(0, 705);
            this.pnlStock.LostColor = System.Drawing.Color.Transparent;
            this.pnlStock.Name = "pnlStock";
            this.pnlStock.Size = new System.Drawing.Size(1022, 61);
            this.pnlStock.TabIndex = 26;
            // 
            // btnDelete
            // 
            this.btnDelete.BorderColor = System.Drawing.Color.Transparent;
            this.btnDelete.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnDelete.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnDelete.ButtonGotColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnDelete.ButtonLostColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnDelete.ButtonText = "删 除";
            this.btnDelete.CornerRadius = 8;
            this.btnDelete.EnterColor = System.Drawing.Color.Green;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.ForeFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnDelete.Grp = 0;
            this.btnDelete.HotKey = "";
            this.btnDelete.IsPay = "0";
            this.btnDelete.Location = new System.Drawing.Point(641, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(98, 49);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TabStop = false;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BorderColor = System.Drawing.Color.Transparent;
            this.btnSave.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnSave.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnSave.ButtonGotColor = System.Drawing.Color.FromArgb(235, 151, 68);
            this.btnSave.ButtonLostColor = System.Drawing.Color.FromArgb(235, 151, 68);
            this.btnSave.ButtonText = "保 存";
            this.btnSave.CornerRadius = 8;
            this.btnSave.EnterColor = System.Drawing.Color.Green;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSave.ForeFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSave.Grp = 0;
            this.btnSave.HotKey = "";
            this.btnSave.IsPay = "0";
            this.btnSave.Location = new System.Drawing.Point(897, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 49);
            this.btnSave.TabIndex = 1;
            this.btnSave.TabStop = false;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSelItem
            // 
            this.btnSelItem.BorderColor = System.Drawing.Color.Transparent;
            this.btnSelItem.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnSelItem.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.Custom;
            this.btnSelItem.ButtonGotColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnSelItem.ButtonLostColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnSelItem.ButtonText = "选择商品";
            this.btnSelItem.CornerRadius = 8;
            this.btnSelItem.EnterColor = System.Drawing.Color.Green;
            this.btnSelItem.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSelItem.ForeFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSelItem.Grp = 0;
            this.btnSelItem.HotKey = "";
            this.btnSelItem.IsPay = "0";
            this.btnSelItem.Location = new System.Drawing.Point(769, 6);
            this.btnSelItem.Name = "btnSelItem";
            this.btnSelItem.Size = new System.Drawing.Size(98, 49);
            this.btnSelItem.TabIndex = 2;
            this.btnSelItem.TabStop = false;
            this.btnSelItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelItem.Click += new System.EventHandler(this.btnSelItem_Click);
            // 
            // FrmPIUpdata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panelLine2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "FrmPIUpdata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下发盘点机";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPIUpdata_KeyDown);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelLine2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).EndInit();
            this.pnlStock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelItem)).EndInit();
            this.ResumeLayout(false);
        }

        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine1;
        private System.Windows.Forms.Panel panel5;
        private MILELOR.Cloud.POS.ControlEx.LabelEx labelEx1;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine2;
        private System.Windows.Forms.DataGridView dgvItemlist;
        private MILELOR.Cloud.POS.ControlEx.PanelLine pnlStock;
        public MILELOR.Cloud.POS.ControlEx.Bntex btnSave;
        public MILELOR.Cloud.POS.ControlEx.Bntex btnSelItem;
        private MILELOR.Cloud.POS.ControlEx.PanelLine pnlClose;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColSeleded;
        private System.Windows.Forms.DataGridViewTextBoxColumn PDPIItemInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn item_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn sheet_sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn item_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn item_subno;
        private System.Windows.Forms.DataGridViewTextBoxColumn item_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunit_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSalePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colinPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_totalAmt;
        public MILELOR.Cloud.POS.ControlEx.Bntex btnDelete;
    }
}
