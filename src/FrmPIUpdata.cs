/*
 * Builds a purchase-receipt sheet and uploads it. Items chosen in a selection dialog become grid
 * rows with quantity 1 and their incoming price. The user can edit the quantity and the real
 * price, and can delete rows. Saving turns the grid into one master record plus one detail per
 * row, uploads them, then requests approval of the same sheet. The state shared across handlers is
 * the sheet number fetched once in the constructor, the `sort` counter for the next row's
 * sequence, and `totalAmt`, which is rebuilt after every add, edit and delete and sent as the
 * sheet amount.
 */
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.BLL.BrileNor;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Model.BrileNor;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 下发采购入库
    /// </summary>
    public partial class FrmPIUpdata : FrmBase
    {
        /// <summary>
        /// 序列
        /// </summary>
        private int sort = 1;
        /// <summary>
        /// 入库单号
        /// </summary>
        private string sheetNo = string.Empty;
        /// <summary>
        /// Business object used by save, first to upload the sheet and then to approve it.
        /// </summary>
        BizBrileNor bizDT = new BizBrileNor();
        /// <summary>
        /// 商品总额
        /// </summary>
        decimal totalAmt = 0;
        public FrmPIUpdata()
        {
            InitializeComponent();
            // The sheet number is fetched once per form instance, so every save attempt from this
            // form uses the same number.
            this.GetSaleSheetNo();
        }
        /// <summary>
        /// 选择商品按钮
        /// </summary>
        private void btnSelItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This form stays hidden while the selection dialog is open. It is shown again
                // unless the dialog returns No, in which case it remains hidden.
                this.Hide();
                FrmSelItemInfoDT frm = new FrmSelItemInfoDT();
                // Chosen items reach the grid through AddSelItem via the dialog's SelItem event,
                // so rows can be added while this form is hidden.
                frm.SelItem += new Action<List<MILELOR.Cloud.POS.Model.PDPIItemInfo>>(AddSelItem);
                frm.ShowDialog();
                if (frm.DialogResult != DialogResult.No)
                {
                    this.Show();
                }
                frm.Dispose();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPIUpdata), ex.Message);
            }
        }
        /// <summary>
        /// 过滤商品
        /// </summary>
        /// <param name="listItem"></param>
        private void AddSelItem(List<MILELOR.Cloud.POS.Model.PDPIItemInfo> listItem)
        {
            try
            {
                // A null or empty list changes nothing, and totalAmt is left as it was.
                if (listItem != null && listItem.Count > 0)
                {
                    foreach (PDPIItemInfo pdPIItemInfo in listItem)
                    {
                        // An item whose id is already in the grid is skipped. Each row is added
                        // before the next item is checked, so a repeated id within the same list
                        // is also skipped.
                        if (!this.ExItemid(pdPIItemInfo.itemId))
                        {
                            this.dgvItemlist.Rows.Add();
                            dgvItemlist["sheet_sort", dgvItemlist.Rows.Count - 1].Value = sort;
                            dgvItemlist["item_subno", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.subNo;
                            dgvItemlist["item_name", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.itemName;
                            dgvItemlist["item_barcode", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.barcode;
                            dgvItemlist["ColStock", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.stock;
                            // A new row starts at quantity 1. The editable price is seeded from
                            // inPrice as two-decimal text, while the hidden colinPrice keeps the
                            // raw value. For example, inPrice 2.5 gives price "2.50" and subtotal
                            // "2.500".
                            dgvItemlist["colQty", dgvItemlist.Rows.Count - 1].Value = 1m;
                            dgvItemlist["ColSalePrice", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.inPrice.ToString("0.00");
                            dgvItemlist["item_id", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.itemId;
                            dgvItemlist["colunit_no", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.unit;
                            dgvItemlist["colinPrice", dgvItemlist.Rows.Count - 1].Value = pdPIItemInfo.inPrice;
                            dgvItemlist["col_totalAmt", dgvItemlist.Rows.Count - 1].Value = (1 * pdPIItemInfo.inPrice).ToString("0.000");
                            // The counter advances only for rows actually added, so sequences stay
                            // 1..n.
                            sort++;
                        }
                    }
                    // The total is rebuilt from every row's subtotal rather than adjusted. For
                    // example, subtotals 2.500 and 3.000 give 5.5.
                    this.totalAmt = 0;
                    for (int i = 0; i < dgvItemlist.RowCount; i++)
                    {
                        totalAmt += dgvItemlist["col_totalAmt", i].Value.ToDecimal();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPDUpdata), ex);
            }
        }
        /// <summary>
        /// 是否存在商品ID
        /// </summary>
        /// <param name="item_id"></param>
        private bool ExItemid(int item_id)
        {
            bool exists = false;
            try
            {
                // Linear scan over the grid's hidden item_id column.
                for (int i = 0; i < dgvItemlist.Rows.Count; i++)
                {
                    if (dgvItemlist["item_id", i].Value.ToIntEx() == item_id)
                    {
                        exists = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPIUpdata), ex);
            }
            return exists;
        }
        /// <summary>
        /// 获取入库单号
        /// </summary>
        private void GetSaleSheetNo()
        {
            // "PI" is passed to the shared sheet-number service; the returned number is reused for
            // the master and every detail row.
            this.sheetNo = BizCommon.GetStockSheetNo("PI");
        }
        /// <summary>
        /// 保存方法
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still being edited, which raises CellEndEdit and refreshes
                // totalAmt, so the typed quantity or price is included in both the total and the
                // detail rows.
                this.dgvItemlist.EndEdit();
                if (dgvItemlist.Rows.Count > 0)
                {
                    pi_master piModel = new pi_master();
                    piModel.softid = MILELOR.Cloud.POS.Model.SysPara.softid;
                    piModel.sheet_no = sheetNo;
                    // The supplier is fixed at "0000". The branch is the configured branch number
                    // with "01" appended, so "0001" becomes "000101".
                    piModel.sup_no = "0000";
                    piModel.sheet_amt = totalAmt;
                    piModel.deal_man = MILELOR.Cloud.POS.Model.SysPara.operId;
                    piModel.branch_no = MILELOR.Cloud.POS.Model.SysPara.BranchNo + "01";
                    piModel.oper_id = MILELOR.Cloud.POS.Model.SysPara.operId;
                    piModel.oper_date = DateTimeEx.GetNowLongDate;
                    piModel.pay_date = DateTimeEx.GetNowLongDate;
                    piModel.approve_flag = "0";
                    piModel.m_memo = "前台入库";
                    List<pi_detail> listPIDetail = GetPIDetail();
                    // Approval is attempted only after the upload succeeds. If approval fails, the
                    // form stays open with the same sheet number, so a retry uploads under that
                    // number again.
                    Result result = bizDT.UpdataPI(piModel, listPIDetail);
                    if (result.bResult)
                    {
                        result = bizDT.ApproveSheet(new ApproveParam
                        {
                            softid = MILELOR.Cloud.POS.Model.SysPara.softid,
                            type = "pi",
                            sheetNo = sheetNo
                        });
                        if (result.bResult)
                        {
                            MessageBoxEx.Show("采购入库数据上传成功！", "", false);
                            // Setting OK before closing lets the caller tell a completed upload
                            // from a plain close.
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            MessageBoxEx.Show("采购入库数据审核失败！" + result.errMsg, "", false);
                        }
                    }
                    else
                    {
                        MessageBoxEx.Show("采购入库数据上传失败！" + result.errMsg, "", false);
                    }
                }
                else
                {
                    MessageBoxEx.Show("入库的商品为空!", "", false);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPIUpdata), ex.Message);
                // Any exception during building, upload or approval is logged and shown, and the
                // form stays open.
                MessageBoxEx.Show("采购入库数据上传失败！" + ex.Message, "", false);
            }
        }
        /// <summary>
        /// 获取采购明细
        /// </summary>
        private List<pi_detail> GetPIDetail()
        {
            // Produces one detail per grid row. Both in_qty and sub_qty come from colQty. org_prc
            // comes from the hidden original price and real_prc from the edited price. For
            // example, quantity 3, original 2.5 and edited 2.2 give org_amt 7.5 and sub_amt 6.6.
            List<pi_detail> listPIDetail = new List<pi_detail>();
            try
            {
                for (int i = 0; i < dgvItemlist.RowCount; i++)
                {
                    pi_detail piDetail = new pi_detail();
                    piDetail.softid = MILELOR.Cloud.POS.Model.SysPara.softid;
                    piDetail.sheet_no = sheetNo;
                    piDetail.sheet_sort = dgvItemlist["sheet_sort", i].Value.ToIntEx();
                    piDetail.item_id = dgvItemlist["item_id", i].Value.ToIntEx();
                    piDetail.input_bar = dgvItemlist["item_barcode", i].Value.ToStringEx();
                    piDetail.zk_rate = 1;
                    piDetail.unit_no = dgvItemlist["colunit_no", i].Value.ToStringEx();
                    piDetail.in_qty = dgvItemlist["colQty", i].Value.ToDecimal();
                    piDetail.sub_qty = dgvItemlist["colQty", i].Value.ToDecimal();
                    piDetail.org_prc = dgvItemlist["colinPrice", i].Value.ToDecimal();
                    piDetail.org_amt = piDetail.sub_qty * piDetail.org_prc;
                    piDetail.real_prc = dgvItemlist["ColSalePrice", i].Value.ToDecimal();
                    piDetail.sub_amt = piDetail.sub_qty * piDetail.real_prc;
                    piDetail.give_qty = 0;
                    piDetail.curr_pack = 1;
                    piDetail.max_pack = 0;
                    piDetail.max_qty = 0;
                    listPIDetail.Add(piDetail);
                }
            }
            catch (Exception ex)
            {
                // On an exception, the rows read before the failure are still returned and saved.
                Log.WriteLog(typeof(FrmPIUpdata), ex);
            }
            return listPIDetail;
        }
        /// <summary>
        /// 关闭界面事件
        /// </summary>
        private void pnlClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 编辑结束事件
        /// </summary>
        private void dgvItemlist_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // RowIndex -1 is the header row. Only edits to quantity or price change the
                // subtotal, so edits elsewhere skip the recompute.
                if (e.RowIndex != -1 && (dgvItemlist.Columns[e.ColumnIndex].Name == "ColSalePrice" || dgvItemlist.Columns[e.ColumnIndex].Name == "colQty"))
                {
                    dgvItemlist["col_totalAmt", e.RowIndex].Value = BizCommon.FormatPrice(dgvItemlist["ColSalePrice", e.RowIndex].Value.ToDecimal() * dgvItemlist["colQty", e.RowIndex].Value.ToDecimal());
                    this.totalAmt = 0;
                    for (int i = 0; i < dgvItemlist.RowCount; i++)
                    {
                        // The total is summed over all rows again, keeping it consistent with the
                        // subtotals displayed.
                        totalAmt += dgvItemlist["col_totalAmt", i].Value.ToDecimal();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPIUpdata), ex.Message);
            }
        }
        /// <summary>
        /// 快捷键删除
        /// </summary>
        private void FrmPIUpdata_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Only the Delete key is handled; every other key falls through unchanged.
                case Keys.Delete:
                    DeleteRow();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (dgvItemlist.Rows.Count > 0)
                {
                    // The row is removed only when its sequence is at least 1, which every row
                    // added by AddSelItem satisfies. The removed row is the first selected row;
                    // with single full-row selection this is normally the current row.
                    if (dgvItemlist.Rows[dgvItemlist.CurrentCell.RowIndex].Cells["sheet_sort"].Value.ToIntEx() >= 1)
                    {
                        dgvItemlist.Rows.Remove(dgvItemlist.SelectedRows[0]);
                    }
                }
                // Renumbers the remaining rows 1..n and rebuilds the total in the same pass, then
                // sets sort to n+1. For example, deleting row 2 of 1,2,3 leaves 1,2 and the next
                // added item gets 3.
                int i = 1;
                this.totalAmt = 0;
                for (int j = 0; j < dgvItemlist.RowCount; j++)
                {
                    dgvItemlist["sheet_sort", j].Value = i;
                    totalAmt += dgvItemlist["col_totalAmt", j].Value.ToDecimal();
                    i++;
                }
                this.sort = i;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPIUpdata), ex.Message);
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The button shares the same removal and renumbering path as the Delete key.
            this.DeleteRow();
        }
    }
}
