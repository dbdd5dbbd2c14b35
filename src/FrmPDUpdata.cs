/*
 * Runs a stock-count entry form. The constructor reserves a sheet number once. The item button
 * opens a picker dialog whose SelItem callback adds unseen items to the grid, and the user then
 * edits the quantity and price cells. Save turns the grid into one master record plus one detail
 * per row, uploads them through bizDT and then approves the same sheet. Delete, by button or key,
 * removes a row and renumbers all rows. The sort and sheetNo fields are shared by these paths, and
 * every handler catches its own exceptions and logs them.
 */
using MILELOR.Cloud.POS.BLL.BrileNor;
using MILELOR.Cloud.POS.ControlEx;
using MessageBoxEx = MILELOR.Cloud.POS.MessageBoxEx;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Model.BrileNor;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MILELOR.Clound.VALVOZO
{
    public class FrmPDUpdata : MILELOR.Cloud.POS.Pub.FrmBase
    {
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
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSalePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_totalAmt;
        public MILELOR.Cloud.POS.ControlEx.Bntex btnDelete;
        /// <summary>
        /// Sequence number given to the next added row. AddSelItem increments it, and DeleteRow
        /// resets it to the row count plus one.
        /// </summary>
        private int sort = 1;
        /// <summary>
        /// Fetched once per form instance, so the master, each detail and the approval all carry
        /// the same sheet number, including on a repeated Save.
        /// </summary>
        private string sheetNo = string.Empty;
        private BizBrileNor bizDT = new BizBrileNor();
        private System.ComponentModel.IContainer components = null;

        public FrmPDUpdata()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the sheet number exists before any handler can
            // use it.
            this.GetSaleSheetNo();
        }

        private void btnSelItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This form is shown again only when the picker does not return DialogResult.No;
                // on No it stays hidden.
                base.Hide();
                FrmSelItemInfoDT frmSelItemInfoDT = new FrmSelItemInfoDT();
                // AddSelItem runs from inside the picker while it is still open, so rows can be
                // added before ShowDialog returns.
                frmSelItemInfoDT.SelItem += new Action<List<PDPIItemInfo>>(this.AddSelItem);
                frmSelItemInfoDT.ShowDialog();
                if (frmSelItemInfoDT.DialogResult != DialogResult.No)
                {
                    base.Show();
                }
                frmSelItemInfoDT.Dispose();
            }
            catch (Exception err)
            {
                Log.WriteLog(typeof(FrmPDUpdata), err.Message);
            }
        }

        private void AddSelItem(List<PDPIItemInfo> listItem)
        {
            try
            {
                if (listItem != null && listItem.Count > 0)
                {
                    // The where clause is evaluated lazily as each item is reached, after earlier
                    // rows were added. An item id repeated within the same list is therefore
                    // skipped too, not just one already in the grid.
                    foreach (PDPIItemInfo current in 
                        from m in listItem
                        where !this.ExItemid(m.itemId)
                        select m)
                    {
                        this.dgvItemlist.Rows.Add();
                        // Rows.Count - 1 is the row just added, because AllowUserToAddRows is
                        // false and there is no blank entry row. For example, with 2 rows and sort
                        // at 3, the new row at index 2 gets 3.
                        this.dgvItemlist["sheet_sort", this.dgvItemlist.Rows.Count - 1].Value = this.sort;
                        this.dgvItemlist["item_subno", this.dgvItemlist.Rows.Count - 1].Value = current.subNo;
                        this.dgvItemlist["item_name", this.dgvItemlist.Rows.Count - 1].Value = current.itemName;
                        this.dgvItemlist["item_barcode", this.dgvItemlist.Rows.Count - 1].Value = current.barcode;
                        this.dgvItemlist["ColStock", this.dgvItemlist.Rows.Count - 1].Value = current.stock;
                        // Counted quantity defaults to 1. The price is stored as a two-decimal
                        // string and parsed back with ToDecimal in GetPDDetail.
                        this.dgvItemlist["colQty", this.dgvItemlist.Rows.Count - 1].Value = 1m;
                        this.dgvItemlist["ColSalePrice", this.dgvItemlist.Rows.Count - 1].Value = current.inPrice.ToString("0.00");
                        this.dgvItemlist["item_id", this.dgvItemlist.Rows.Count - 1].Value = current.itemId;
                        this.sort++;
                    }
                }
            }
            catch (Exception err)
            {
                Log.WriteLog(typeof(FrmPDUpdata), err);
            }
        }

        /// <summary>
        /// Linear scan of the item_id column. If a cell throws before a match is found, the error
        /// is logged and false is returned.
        /// </summary>
        private bool ExItemid(int item_id)
        {
            bool result = false;
            try
            {
                for (int i = 0; i < this.dgvItemlist.Rows.Count; i++)
                {
                    if (this.dgvItemlist["item_id", i].Value.ToIntEx() == item_id)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                Log.WriteLog(typeof(FrmPDUpdata), err);
            }
            return result;
        }

        private void GetSaleSheetNo()
        {
            this.sheetNo = MILELOR.Cloud.POS.BLL.BizCommon.GetStockSheetNo("PD");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still being edited so GetPDDetail reads the value just typed.
                this.dgvItemlist.EndEdit();
                if (this.dgvItemlist.Rows.Count > 0)
                {
                    MILELOR.Cloud.POS.Model.BrileNor.pd_master pd_master = new MILELOR.Cloud.POS.Model.BrileNor.pd_master();
                    pd_master.softid = MILELOR.Cloud.POS.Model.SysPara.softid;
                    pd_master.sheet_no = this.sheetNo;
                    pd_master.branch_no = MILELOR.Cloud.POS.Model.SysPara.BranchNo + "01";
                    pd_master.oper_id = MILELOR.Cloud.POS.Model.SysPara.operId;
                    pd_master.oper_date = DateTimeEx.GetNowLongDate;
                    pd_master.pay_date = DateTimeEx.GetNowLongDate;
                    pd_master.m_memo = "前台库存盘点";
                    List<MILELOR.Cloud.POS.Model.BrileNor.pd_detail> pDDetail = this.GetPDDetail();
                    // Upload and approval are two calls. Approval runs only if the upload
                    // succeeded, and the form closes with OK only when both succeed; otherwise the
                    // error text is shown and the form stays open.
                    MILELOR.Cloud.POS.Model.Result result = this.bizDT.UpdataPD(pd_master, pDDetail);
                    if (result.bResult)
                    {
                        ApproveParam approveParam = new ApproveParam();
                        approveParam.softid = MILELOR.Cloud.POS.Model.SysPara.softid;
                        approveParam.type = "pd";
                        approveParam.sheetNo = this.sheetNo;
                        result = this.bizDT.ApproveSheet(approveParam);
                        if (result.bResult)
                        {
                            MessageBoxEx.Show("盘点数据上传成功！", "", false);
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                        else
                        {
                            MessageBoxEx.Show("盘点数据审核失败！" + result.errMsg, "", false);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show("盘点数据上传失败！" + result.errMsg, "", false);
                    }
                }
                else
                {
                    MessageBoxEx.Show("盘点的商品为空!", "", false);
                }
            }
            catch (Exception err)
            {
                Log.WriteLog(typeof(FrmPDUpdata), err.Message);
                MessageBoxEx.Show("盘点数据上传失败！" + err.Message, "", false);
            }
        }

        /// <summary>
        /// Builds one detail per grid row with real_amt = real_qty * real_prc; for example,
        /// quantity 3 at 2.50 gives 7.50. The try wraps the whole loop, so an exception on one row
        /// logs it and returns only the rows built before it.
        /// </summary>
        private List<MILELOR.Cloud.POS.Model.BrileNor.pd_detail> GetPDDetail()
        {
            List<MILELOR.Cloud.POS.Model.BrileNor.pd_detail> list = new List<MILELOR.Cloud.POS.Model.BrileNor.pd_detail>();
            try
            {
                for (int i = 0; i < this.dgvItemlist.RowCount; i++)
                {
                    MILELOR.Cloud.POS.Model.BrileNor.pd_detail pd_detail = new MILELOR.Cloud.POS.Model.BrileNor.pd_detail();
                    pd_detail.softid = MILELOR.Cloud.POS.Model.SysPara.softid;
                    pd_detail.sheet_no = this.sheetNo;
                    pd_detail.item_id = this.dgvItemlist["item_id", i].Value.ToIntEx();
                    pd_detail.chg_flag = "3";
                    pd_detail.sheet_sort = this.dgvItemlist["sheet_sort", i].Value.ToIntEx();
                    pd_detail.stock_qty = this.dgvItemlist["ColStock", i].Value.ToDecimal();
                    pd_detail.real_qty = this.dgvItemlist["colQty", i].Value.ToDecimal();
                    pd_detail.real_prc = this.dgvItemlist["ColSalePrice", i].Value.ToDecimal();
                    pd_detail.real_amt = pd_detail.real_qty * pd_detail.real_prc;
                    list.Add(pd_detail);
                }
            }
            catch (Exception err)
            {
                Log.WriteLog(typeof(FrmPDUpdata), err);
            }
            return list;
        }

        private void pnlClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteRow();
        }

        /// <summary>
        /// Lets the Delete key do the same as the delete button.
        /// </summary>
        private void FrmPDUpdata_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteRow();
            }
        }

        private void DeleteRow()
        {
            try
            {
                // Needs a non-empty grid and a current row whose sort value is at least 1. With
                // FullRowSelect and MultiSelect off, SelectedRows[0] is the single selected row. A
                // null CurrentCell throws and ends up in the catch.
                if (this.dgvItemlist.Rows.Count > 0 && this.dgvItemlist.Rows[this.dgvItemlist.CurrentCell.RowIndex].Cells["sheet_sort"].Value.ToIntEx() >= 1)
                {
                    this.dgvItemlist.Rows.Remove(this.dgvItemlist.SelectedRows[0]);
                }
                // Renumbers rows 1..n and sets sort to n+1. For example, deleting the middle of
                // rows 1,2,3 leaves 1,2 and sort 3.
                int lineNo = 1;
                for (int i = 0; i < this.dgvItemlist.RowCount; i++)
                {
                    this.dgvItemlist["sheet_sort", i].Value = lineNo;
                    lineNo++;
                }
                this.sort = lineNo;
            }
            catch (Exception err)
            {
                Log.WriteLog(typeof(FrmPIUpdata), err.Message);
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a header panel with the title and close icon, the item grid filling the middle,
        /// and a bottom bar with delete, select and save buttons. The column Name strings are the
        /// keys the code uses to index cells, so renaming a column breaks those lookups. Of the
        /// visible columns, only colQty and ColSalePrice are editable.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmPDUpdata));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.ColStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSalePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            base.SuspendLayout();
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
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.pnlClose);
            this.panel5.Controls.Add(this.labelEx1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1022, 51);
            this.panel5.TabIndex = 4;
            this.pnlClose.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.pnlClose.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("pnlClose.BackgroundImage");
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
            this.pnlClose.Click += new System.EventHandler(pnlClose_Click);
            this.labelEx1.AutoSize = true;
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.BorderColor = System.Drawing.Color.FromArgb(165, 172, 181);
            this.labelEx1.BorderType = System.Windows.Forms.DockStyle.None;
            this.labelEx1.BorderWidth = 1;
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 24f);
            this.labelEx1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelEx1.Location = new System.Drawing.Point(12, 5);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(146, 41);
            this.labelEx1.TabIndex = 13;
            this.labelEx1.Text = "库存盘点";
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
            this.dgvItemlist.AllowUserToAddRows = false;
            this.dgvItemlist.AllowUserToDeleteRows = false;
            this.dgvItemlist.AllowUserToResizeRows = false;
            this.dgvItemlist.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemlist.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItemlist.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvItemlist.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemlist.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgvItemlist.ColumnHeadersHeight = 35;
            this.dgvItemlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.ColSeleded, 
                this.PDPIItemInfo, 
                this.item_id, 
                this.sheet_sort, 
                this.item_name, 
                this.item_subno, 
                this.item_barcode, 
                this.ColStock, 
                this.colQty, 
                this.ColSalePrice, 
                this.col_totalAmt
            });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemlist.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItemlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItemlist.EnableHeadersVisualStyles = false;
            this.dgvItemlist.Location = new System.Drawing.Point(0, 51);
            this.dgvItemlist.MultiSelect = false;
            this.dgvItemlist.Name = "dgvItemlist";
            this.dgvItemlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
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
            this.dgvItemlist.Size = new System.Drawing.Size(1022, 654);
            this.dgvItemlist.TabIndex = 25;
            this.ColSeleded.HeaderText = "选择";
            this.ColSeleded.Name = "ColSeleded";
            this.ColSeleded.Visible = false;
            this.ColSeleded.Width = 50;
            this.PDPIItemInfo.HeaderText = "PDPIItemInfo";
            this.PDPIItemInfo.Name = "PDPIItemInfo";
            this.PDPIItemInfo.Visible = false;
            this.item_id.HeaderText = "item_id";
            this.item_id.Name = "item_id";
            this.item_id.Visible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sheet_sort.DefaultCellStyle = dataGridViewCellStyle5;
            this.sheet_sort.HeaderText = "序列";
            this.sheet_sort.Name = "sheet_sort";
            this.sheet_sort.ReadOnly = true;
            this.sheet_sort.Width = 50;
            this.item_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.item_name.DefaultCellStyle = dataGridViewCellStyle6;
            this.item_name.HeaderText = "商品名称";
            this.item_name.MinimumWidth = 100;
            this.item_name.Name = "item_name";
            this.item_name.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.item_subno.DefaultCellStyle = dataGridViewCellStyle7;
            this.item_subno.HeaderText = "货号";
            this.item_subno.Name = "item_subno";
            this.item_subno.ReadOnly = true;
            this.item_subno.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.item_subno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.item_subno.Width = 150;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.item_barcode.DefaultCellStyle = dataGridViewCellStyle8;
            this.item_barcode.HeaderText = "条码";
            this.item_barcode.Name = "item_barcode";
            this.item_barcode.ReadOnly = true;
            this.item_barcode.Width = 150;
            this.ColStock.HeaderText = "库存数";
            this.ColStock.Name = "ColStock";
            this.ColStock.ReadOnly = true;
            this.colQty.HeaderText = "数量";
            this.colQty.Name = "colQty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.ColSalePrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColSalePrice.HeaderText = "单价";
            this.ColSalePrice.Name = "ColSalePrice";
            this.col_totalAmt.HeaderText = "小计";
            this.col_totalAmt.Name = "col_totalAmt";
            this.col_totalAmt.Visible = false;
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
            this.btnDelete.BorderColor = System.Drawing.Color.Transparent;
            this.btnDelete.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnDelete.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.BTN4;
            this.btnDelete.ButtonGotColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnDelete.ButtonLostColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnDelete.ButtonText = "删 除";
            this.btnDelete.CornerRadius = 8;
            this.btnDelete.EnterColor = System.Drawing.Color.Green;
            this.btnDelete.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnDelete.ForeFont = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnDelete.Grp = 0;
            this.btnDelete.HotKey = "";
            this.btnDelete.IsPay = "0";
            this.btnDelete.Location = new System.Drawing.Point(641, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(98, 49);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.TabStop = false;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
            this.btnSave.BorderColor = System.Drawing.Color.Transparent;
            this.btnSave.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnSave.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.BTN4;
            this.btnSave.ButtonGotColor = System.Drawing.Color.FromArgb(235, 151, 68);
            this.btnSave.ButtonLostColor = System.Drawing.Color.FromArgb(235, 151, 68);
            this.btnSave.ButtonText = "保 存";
            this.btnSave.CornerRadius = 8;
            this.btnSave.EnterColor = System.Drawing.Color.Green;
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSave.ForeFont = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSave.Grp = 0;
            this.btnSave.HotKey = "";
            this.btnSave.IsPay = "0";
            this.btnSave.Location = new System.Drawing.Point(898, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 49);
            this.btnSave.TabIndex = 1;
            this.btnSave.TabStop = false;
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSave.Click += new System.EventHandler(btnSave_Click);
            this.btnSelItem.BorderColor = System.Drawing.Color.Transparent;
            this.btnSelItem.BorderType = System.Windows.Forms.DockStyle.None;
            this.btnSelItem.BtnStyle = MILELOR.Cloud.POS.ControlEx.Bntex.ButtonStyle.BTN4;
            this.btnSelItem.ButtonGotColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnSelItem.ButtonLostColor = System.Drawing.Color.FromArgb(0, 154, 229);
            this.btnSelItem.ButtonText = "选择商品";
            this.btnSelItem.CornerRadius = 8;
            this.btnSelItem.EnterColor = System.Drawing.Color.Green;
            this.btnSelItem.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.btnSelItem.ForeFont = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.btnSelItem.Grp = 0;
            this.btnSelItem.HotKey = "";
            this.btnSelItem.IsPay = "0";
            this.btnSelItem.Location = new System.Drawing.Point(770, 6);
            this.btnSelItem.Name = "btnSelItem";
            this.btnSelItem.Size = new System.Drawing.Size(98, 49);
            this.btnSelItem.TabIndex = 2;
            this.btnSelItem.TabStop = false;
            this.btnSelItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelItem.Click += new System.EventHandler(btnSelItem_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.ClientSize = new System.Drawing.Size(1024, 768);
            base.Controls.Add(this.panelLine2);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(3);
            base.Name = "FrmPDUpdata";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下发盘点机";
            base.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPDUpdata_KeyDown);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panelLine2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemlist)).EndInit();
            this.pnlStock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelItem)).EndInit();
            base.ResumeLayout(false);
        }
    }
}
