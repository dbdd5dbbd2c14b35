/*
 * Lists items in a paged grid, lets the user search them by barcode, item number or name, and
 * opens an editor for a new or existing item, reloading the list when the editor returns OK. Each
 * query builds a bi_itemparam and runs a background thread. The thread fetches one page and the
 * total count from BizItemInfo, fills the grid through Invoke, sets the pager's page count, and
 * then closes the modal wait dialog through CloseWait. The wait dialog lives in the shared frmWait
 * field and the worker in thread, and both are replaced on every query. Dragging the header panel
 * moves the window through Win32 calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Utility;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.ControlEx;
using System.Threading;
using System.Runtime.InteropServices;

namespace MILELOR.Clound.VALVOZO
{
    public class FrmItemInfoDT : FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Used with SendMessage by toolMain_MouseDown: releasing the mouse capture first lets the
        /// system take over the mouse for the window move.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //业务类
        BizItemInfo bizIteminfo = new BizItemInfo();
        /// <summary>
        /// Created on the UI thread for each query and closed from the worker thread through
        /// CloseWait, so both threads reach it through this field.
        /// </summary>
        FrmWait frmWait = null;
        /// <summary>
        /// Holds the most recent worker thread; each new query overwrites it.
        /// </summary>
        Thread thread = null;
        private System.Windows.Forms.Label lblTitle;
        private PanelLine panelLine1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Bntex btnCancel;
        private PanelLine panelLine2;
        private BtnPageNew btnPageQuery;
        private System.Windows.Forms.DataGridView dgvItemlist;
        private Bntex btnNew;
        private PanelLine panelLine4;
        private TextBoxEx txtSechKey;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSoft_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColItem_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSub_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Colin_prc;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSalePrice;
        #region 自动生成代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemInfoDT));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelLine1 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.dgvItemlist = new System.Windows.Forms.DataGridView();
            this.col_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSoft_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColItem_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSub_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Colin_prc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSalePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelLine2 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.btnNew = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.btnPageQuery = new MILELOR.Cloud.POS.ControlEx.BtnPageNew();
            this.btnCancel = new MILELOR.Cloud.POS.ControlEx.Bntex();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLine4 = new MILELOR.Cloud.POS.ControlEx.PanelLine(this.components);
            this.txtSechKey = new MILELOR.Cloud.POS.ControlEx.TextBoxEx();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panelLine1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).BeginInit();
            this.panelLine2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelLine4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panelLine1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 643);
            this.panel1.TabIndex = 33;
            // 
            // panelLine1
            // 
            this.panelLine1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine1.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine1.Controls.Add(this.dgvItemlist);
            this.panelLine1.Controls.Add(this.panelLine2);
            this.panelLine1.CornerRadius = 8;
            this.panelLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLine1.GotColor = System.Drawing.Color.FromArgb(51, 153, 255);
            this.panelLine1.Grp = 1;
            this.panelLine1.Location = new System.Drawing.Point(0, 61);
            this.panelLine1.LostColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.panelLine1.Name = "panelLine1";
            this.panelLine1.Size = new System.Drawing.Size(848, 580);
            this.panelLine1.TabIndex = 0;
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
            this.col_no,
            this.ColItem_id,
            this.ColSoft_id,
            this.ColItem_Name,
            this.ColSub_no,
            this.Col_barcode,
            this.Colin_prc,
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
            this.dgvItemlist.Size = new System.Drawing.Size(848, 516);
            this.dgvItemlist.TabIndex = 16;
            this.dgvItemlist.DoubleClick += new System.EventHandler(this.dgvItemlist_DoubleClick);
            // 
            // col_no
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_no.DefaultCellStyle = dataGridViewCellStyle5;
            this.col_no.HeaderText = "序列";
            this.col_no.Name = "col_no";
            this.col_no.Width = 50;
            // 
            // ColItem_id
            // 
            this.ColItem_id.HeaderText = "ColItem_id";
            this.ColItem_id.Name = "ColItem_id";
            this.ColItem_id.Visible = false;
            // 
            // ColSoft_id
            // 
            this.ColSoft_id.HeaderText = "企业ID";
            this.ColSoft_id.Name = "ColSoft_id";
            this.ColSoft_id.Visible = false;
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
            this.ColSub_no.Width = 150;
            // 
            // Col_barcode
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_barcode.DefaultCellStyle = dataGridViewCellStyle8;
            this.Col_barcode.HeaderText = "条码";
            this.Col_barcode.Name = "Col_barcode";
            this.Col_barcode.Width = 150;
            // 
            // Colin_prc
            // 
            this.Colin_prc.HeaderText = "进价";
            this.Colin_prc.Name = "Colin_prc";
            // 
            // ColSalePrice
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColSalePrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColSalePrice.HeaderText = "售价";
            this.ColSalePrice.Name = "ColSalePrice";
            // 
            // panelLine2
            // 
            this.panelLine2.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine2.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine2.Controls.Add(this.btnNew);
            this.panelLine2.Controls.Add(this.btnPageQuery);
            this.panelLine2.Controls.Add(this.btnCancel);
            this.panelLine2.CornerRadius = 8;
            this.panelLine2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLine2.GotColor = System.Drawing.Color.Transparent;
            this.panelLine2.Grp = 1;
            this.panelLine2.Location = new System.Drawing.Point(0, 516);
            this.panelLine2.LostColor = System.Drawing.Color.Transparent;
            this.panelLine2.Name = "panelLine2";
            this.panelLine2.Size = new System.Drawing.Size(848, 64);
            this.panelLine2.TabIndex = 35;
            // 
            // btnNew
            // 
            this.btnNew.BorderColor = System.Drawing.Color.Transparent;
            this.btnNew.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnNew.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.STYLE2;
            this.btnNew.ButtonGotColor = System.Drawing.Color.FromArgb(13, 202, 220);
            this.btnNew.ButtonLostColor = System.Drawing.Color.FromArgb(21, 184, 199);
            this.btnNew.ButtonText = "新增";
            this.btnNew.CornerRadius = 8;
            this.btnNew.EnterColor = System.Drawing.Color.Green;
            this.btnNew.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnNew.ForeFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnNew.Grp = 2;
            this.btnNew.HotKey = "";
            this.btnNew.IsPay = "0";
            this.btnNew.Location = new System.Drawing.Point(630, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(83, 47);
            this.btnNew.TabIndex = 35;
            this.btnNew.TabStop = false;
            this.btnNew.Text = "保存(F10)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnPageQuery
            // 
            this.btnPageQuery.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.btnPageQuery.indexPage = 1;
            this.btnPageQuery.Location = new System.Drawing.Point(15, 7);
            this.btnPageQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPageQuery.Name = "btnPageQuery";
            this.btnPageQuery.pageCount = 1;
            this.btnPageQuery.pageSize = 50;
            this.btnPageQuery.Size = new System.Drawing.Size(320, 50);
            this.btnPageQuery.TabIndex = 34;
            // 
            // btnCancel
            // 
            this.btnCancel.BorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnCancel.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.STYLE2;
            this.btnCancel.ButtonGotColor = System.Drawing.Color.FromArgb(204, 245, 2);
            this.btnCancel.ButtonLostColor = System.Drawing.Color.FromArgb(168, 202, 2);
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.CornerRadius = 8;
            this.btnCancel.EnterColor = System.Drawing.Color.Green;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnCancel.ForeFont = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.Grp = 2;
            this.btnCancel.HotKey = "";
            this.btnCancel.IsPay = "0";
            this.btnCancel.Location = new System.Drawing.Point(735, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(79, 47);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消(Esc)";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.panelLine4);
            this.panel2.Controls.Add(this.lblTitle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(848, 61);
            this.panel2.TabIndex = 33;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolMain_MouseDown);
            // 
            // panelLine4
            // 
            this.panelLine4.BackColor = System.Drawing.Color.White;
            this.panelLine4.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.panelLine4.BorderType = System.Windows.Forms.DockStyle.None;
            this.panelLine4.Controls.Add(this.txtSechKey);
            this.panelLine4.Controls.Add(this.picSearch);
            this.panelLine4.CornerRadius = 8;
            this.panelLine4.GotColor = System.Drawing.Color.Transparent;
            this.panelLine4.Grp = 1;
            this.panelLine4.Location = new System.Drawing.Point(182, 9);
            this.panelLine4.LostColor = System.Drawing.Color.Transparent;
            this.panelLine4.Name = "panelLine4";
            this.panelLine4.Size = new System.Drawing.Size(470, 45);
            this.panelLine4.TabIndex = 18;
            // 
            // txtSechKey
            // 
            this.txtSechKey.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.txtSechKey.HintText = "条码/货号/名称";
            this.txtSechKey.Location = new System.Drawing.Point(3, 5);
            this.txtSechKey.MaxLength = 30;
            this.txtSechKey.Name = "txtSechKey";
            this.txtSechKey.Size = new System.Drawing.Size(388, 35);
            this.txtSechKey.TabIndex = 4;
            this.txtSechKey.TextHeight = 35;
            this.txtSechKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSechKey_KeyDown);
            this.txtSechKey.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSechKey_KeyPress);
            // 
            // picSearch
            // 
            this.picSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picSearch.BackgroundImage")));
            this.picSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSearch.Location = new System.Drawing.Point(397, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(70, 43);
            this.picSearch.TabIndex = 0;
            this.picSearch.TabStop = false;
            this.picSearch.Click += new System.EventHandler(this.picSearch_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.lblTitle.Location = new System.Drawing.Point(11, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(103, 29);
            this.lblTitle.TabIndex = 17;
            this.lblTitle.Text = "查看商品";
            // 
            // FrmItemInfoDT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 643);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmItemInfoDT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSelItemInfo";
            this.Load += new System.EventHandler(this.FrmItemInfoDT_Load);
            this.panel1.ResumeLayout(false);
            this.panelLine1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).EndInit();
            this.panelLine2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelLine4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
        /// <summary>
        /// Pager navigation reaches the form only through this Query subscription, which routes it
        /// to btnPageQuery_Query.
        /// </summary>
        public FrmItemInfoDT()
        {
            InitializeComponent();
            btnPageQuery.Query += new Action<int>(btnPageQuery_Query);
            //初始化选择
            btnPageQuery.indexPage = 1;
            btnPageQuery.pageCount = 1;
        }
        #region 窗体事件
        /// <summary>
        /// The pageSize guard matters because ShowItemInfo(param) divides by pageSize when it
        /// computes the page count, so a zero page size would throw there.
        /// </summary>
        private void FrmItemInfoDT_Load(object sender, EventArgs e)
        {
            try
            {
                if (this.btnPageQuery.pageSize < 1)
                {
                    MessageBoxEx.Show(this, "页数不正确", "", false);
                    return;
                }
                ShowItemInfo();
            }
            catch (Exception ex)
            {
                //写日志
                Log.WriteLog(typeof(FrmItemInfoDT), ex);
            }
        }
        /// <summary>
        /// 查询商品信息
        /// </summary>
        void ShowItemInfo()
        {
            // A new search always starts from page 1, and the row numbering in ShowItemInfo(param)
            // reads this pager value.
            btnPageQuery.indexPage = 1;
            bi_itemparam param = new bi_itemparam();
            // Empty search text leaves sechkey unset, so the query is not filtered by text.
            if (this.txtSechKey.Text.Length > 0)
            {
                param.sechkey = this.txtSechKey.Text;
            }
            // These filter values match the ones in btnPageQuery_Query, so paging through results
            // keeps the same query.
            param.parent_no = "0";
            param.sortid = SysPara.softid;
            param.pageIndex = btnPageQuery.indexPage;
            param.pageSize = this.btnPageQuery.pageSize;
            param.itemCls = "*";
            // The worker starts once the modal wait dialog is shown, so the worker's CloseWait
            // always finds this dialog open. ShowDialog blocks here until it closes, and the grid
            // update marshalled by Invoke runs while that dialog pumps messages.
            thread = new Thread(delegate()
            {
                ShowItemInfo(param);
            });
            thread.IsBackground = true;
            frmWait = new FrmWait("加载中，请稍等...");
            frmWait.Shown += delegate { thread.Start(); };
            frmWait.ShowDialog();
            frmWait.Dispose();
        }
        #endregion


        /// <summary>
        /// Sends WM_SYSCOMMAND (0x0112) with a move command, so dragging the header panel drags the
        /// whole form; any exception is ignored.
        /// </summary>
        private void toolMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
            catch { }
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void CloseWait()
        {
            // Runs on the worker thread from the finally block of ShowItemInfo(param), so the
            // Close call is marshalled to the UI thread with Invoke. The null check covers the
            // case where no wait dialog was created, and any exception is swallowed.
            try
            {
                if (this.InvokeRequired)
                {
                    ThreadStart closeAction = delegate
                    {
                        if (frmWait != null)
                        {
                            frmWait.Close();
                        }
                    };
                    this.Invoke(closeAction);
                }
                else
                {
                    if (frmWait != null) frmWait.Close();
                }
            }
            catch { }
        }
        /// <summary>
        /// Clicking the search icon runs the same guarded search as pressing Enter.
        /// </summary>
        private void picSearch_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.btnPageQuery.pageSize < 1)
                {
                    MessageBoxEx.Show(this, "页数不正确", "", false);
                    return;
                }
                ShowItemInfo();
            }
            catch (Exception ex)
            {
                //写日志
                Log.WriteLog(typeof(FrmItemInfoDT), ex);
            }
        }
        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <param name="param"></param>
        void ShowItemInfo(bi_itemparam param)
        {
            // Runs on the worker thread. Both business calls happen off the UI thread, and only
            // the grid update is marshalled with Invoke. The finally block closes the wait dialog
            // even when the query fails, so the caller's ShowDialog returns.
            try
            {
                List<bi_item> listBiitem = bizIteminfo.GetItemInfoList(param);
                int totalNum = bizIteminfo.GetItemTotal(param);
                dgvItemlist.Invoke(new ThreadStart(delegate()
                {
                    // The grid is cleared and then refilled. Items whose item_id is 0 are skipped,
                    // so there can be fewer rows than items in the list.
                    dgvItemlist.Rows.Clear();
                    if (listBiitem != null && listBiitem.Count > 0)
                    {
                        for (int i = 0; i < listBiitem.Count; i++)
                        {
                            if (listBiitem[i].item_id != 0)
                            {
                                dgvItemlist.Rows.Add();
                                // The row number is based on the pager's current page. For
                                // example, with indexPage 3 and pageSize 50, the first added row
                                // gets (3-1)*50+1 = 101.
                                dgvItemlist["col_no", dgvItemlist.Rows.Count - 1].Value = (this.btnPageQuery.indexPage - 1) * this.btnPageQuery.pageSize + dgvItemlist.Rows.Count;
                                dgvItemlist["ColItem_id", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].item_id;
                                dgvItemlist["ColSub_no", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].item_subno;
                                dgvItemlist["ColItem_Name", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].item_name;
                                dgvItemlist["Col_barcode", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].item_barcode;
                                dgvItemlist["ColSalePrice", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].sale_prc.ToString("0.00");
                                dgvItemlist["Colin_prc", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].in_prc.ToString("0.00");
                                // The Tag keeps the whole bi_item so that a double-click can hand
                                // it to the editor.
                                dgvItemlist.Rows[dgvItemlist.Rows.Count - 1].Tag = listBiitem[i];
                            }
                        }
                    }
                }));
                // The page count is a ceiling division. For example, 101 items with pageSize 50
                // gives 101/50 = 2, plus 1 for the remainder, so 3 pages. If there are no more
                // items than pageSize, both the page count and the current page become 1.
                if (totalNum > this.btnPageQuery.pageSize)
                {
                    btnPageQuery.pageCount = totalNum % this.btnPageQuery.pageSize == 0 ? totalNum / this.btnPageQuery.pageSize : totalNum / this.btnPageQuery.pageSize + 1;
                }
                else
                {
                    btnPageQuery.pageCount = this.btnPageQuery.indexPage = 1;
                }
            }
            catch (Exception ex)
            {
                //写日志
                Log.WriteLog(typeof(FrmItemInfoDT), ex);
                MessageBoxEx.Show(this, "商品查询失败！" + ex.Message, "", false);
            }
            finally
            {
                //关闭窗体
                CloseWait();
            }
        }
        /// <summary>
        /// Called by the pager with the requested page. Pages of 0 or less are rejected. Unlike
        /// ShowItemInfo(), this path does not reset the pager to page 1, and it uses the same
        /// wait-dialog and worker pattern.
        /// </summary>
        private void btnPageQuery_Query(int indexPage)
        {
            try
            {
                if (indexPage > 0)
                {
                    bi_itemparam param = new bi_itemparam();
                    param.parent_no = "0";
                    if (this.txtSechKey.Text.Length > 0)
                    {
                        param.sechkey = this.txtSechKey.Text;
                    }
                    param.sortid = SysPara.softid;
                    param.pageIndex = indexPage;
                    param.pageSize = this.btnPageQuery.pageSize;
                    param.itemCls = "*";
                    thread = new Thread(delegate()
                    {
                        ShowItemInfo(param);
                    });
                    thread.IsBackground = true;
                    frmWait = new FrmWait("加载中，请稍等...");
                    frmWait.Shown += delegate { thread.Start(); };
                    frmWait.ShowDialog();
                    frmWait.Dispose();
                }
                else
                {
                    MessageBoxEx.Show(this, "页数不正确", "", false);
                }

            }
            catch (Exception ex)
            {
                //写日志
                Log.WriteLog(typeof(FrmItemInfoDT), ex);
            }
        }


        /// <summary>
        /// Opens the editor with an empty barcode and no item. The list is reloaded, starting again
        /// from page 1, only when the editor returns OK.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            FrmNewItemInfoDT iteminfo = new FrmNewItemInfoDT("", null);
            DialogResult result = iteminfo.ShowDialog();
            iteminfo.Dispose();
            if (result == DialogResult.OK)
            {
                if (this.btnPageQuery.pageSize < 1)
                {
                    MessageBoxEx.Show(this, "页数不正确", "", false);
                    return;
                }
                else ShowItemInfo();
            }
        }

        /// <summary>
        /// Closes the form without any further checks.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The selected row's Tag supplies the bi_item, and its barcode and the item itself go to
        /// the editor. After an OK result the list reloads from page 1. Only the exception message
        /// is logged here.
        /// </summary>
        private void dgvItemlist_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.dgvItemlist.Rows.Count > 0)
                {
                    bi_item item = (bi_item)this.dgvItemlist.Rows[this.dgvItemlist.CurrentCell.RowIndex].Tag;
                    if (item != null && !string.IsNullOrEmpty(UtilityHandler.ToStringEx(item.item_id)))
                    {
                        FrmNewItemInfoDT iteminfo = new FrmNewItemInfoDT(item.item_barcode, item);
                        DialogResult result = iteminfo.ShowDialog();
                        iteminfo.Dispose();
                        if (result == DialogResult.OK)
                        {
                            if (this.btnPageQuery.pageSize < 1)
                            {
                                MessageBoxEx.Show(this, "页数不正确", "", false);
                                return;
                            }
                            ShowItemInfo();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //写日志
                Log.WriteLog(typeof(FrmItemInfoDT), ex.Message);
            }
        }

        /// <summary>
        /// Enter starts a new search from page 1 using the current text.
        /// </summary>
        private void txtSechKey_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.btnPageQuery.pageSize < 1)
                    {
                        MessageBoxEx.Show(this, "页数不正确", "", false);
                        return;
                    }
                    ShowItemInfo();
                }
            }
            catch (Exception ex)
            {
                //写日志
                Log.WriteLog(typeof(FrmItemInfoDT), ex);
            }
        }



        /// <summary>
        /// Blocks '+' or '-' only when typed as the first character; once the box has text, both
        /// characters are allowed.
        /// </summary>
        private void txtSechKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (txtSechKey.Text.Length == 0)
                {
                    if ((e.KeyChar == '+') || (e.KeyChar == '-'))
                    {
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSaleBrileNor), ex);
            }
        }


    }

}
