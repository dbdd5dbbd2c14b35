/*
 * Loads one page of items for the current softid and branch into a grid with a tick column, and
 * hands the ticked rows to SelItem subscribers as PDPIItemInfo objects. Every load, whether from
 * form Load or from the paging control's Query event, builds a parameter object and starts a
 * background thread from the wait dialog's Shown event, then blocks in ShowDialog. The worker
 * fetches the page and the total count, fills the grid through Invoke and updates the page count,
 * then CloseWait closes the dialog so ShowDialog returns. chkSelAll rewrites the tick of every
 * row, and btnOk_Click rebuilds items from the ticked rows' cells.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmSelItemInfoDT : MILELOR.Cloud.POS.Pub.FrmBase
    {
        /// <summary>
        /// Raised by btnOk_Click with the ticked items, and only when at least one row is ticked;
        /// the form closes right after.
        /// </summary>
        public event Action<List<PDPIItemInfo>> SelItem;

        private BizItemInfo bizIteminfo = new BizItemInfo();
        /// <summary>
        /// Written on the UI thread before each load and read by CloseWait from the worker thread,
        /// so it always refers to the latest wait dialog.
        /// </summary>
        private FrmWait frmWait = null;
        private Thread thread = null;

        public FrmSelItemInfoDT()
        {
            InitializeComponent();
            // Subscribed here so page changes made on the paging control reload the grid through
            // btnPageQuery_Query.
            btnPageQuery.Query += new Action<int>(btnPageQuery_Query);
            //第一次查询选择商品 初始化分页设置
            btnPageQuery.indexPage = 1;
            btnPageQuery.pageCount = 1;
        }

        private void FrmSelItemInfo_Load(object sender, EventArgs e)
        {
            // Exceptions from the first load are only logged, so the form still opens with an
            // empty grid.
            try
            {
                ShowInfo();
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSelItemInfoDT),ex);
            }
        }

        #region 窗体移动方法
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion

        private void toolMain_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                ReleaseCapture();
                // WM_SYSCOMMAND with 0xF012 after releasing mouse capture passes the drag to
                // Windows, so dragging the header panel moves the form.
                SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
            catch
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowInfo()
        {
            // A page size below 1 would make the page-count division in ShowItemInfo fail, so
            // loading stops here.
            if (btnPageQuery.pageSize < 1)
            {
                MessageBoxEx.Show(this, "页数不正确");
                return;
            }
            // The first load always asks for page 1, whatever page the control showed before.
            btnPageQuery.indexPage = 1;
            PDPIItemInfoParam param = new PDPIItemInfoParam();
            param.softId = SysPara.softid;
            param.branchNo = SysPara.BranchNo;
            param.iIndex = btnPageQuery.indexPage;
            param.iPage = btnPageQuery.pageSize;
            // The worker is started once the modal wait window is shown, and ShowDialog blocks
            // here until CloseWait closes it.
            thread = new Thread(() => { ShowItemInfo(param); });
            thread.IsBackground = true;
            frmWait = new FrmWait("加载中，请稍等...");
            // Starting the worker only once the dialog is shown means CloseWait cannot run before
            // ShowDialog is waiting for it.
            frmWait.Shown += (s, e) => thread.Start();
            frmWait.ShowDialog();
            frmWait.Dispose();
        }



        /// <summary>
        /// Runs on the worker thread; it must end in CloseWait, or the modal wait dialog never
        /// closes and the UI stays blocked.
        /// </summary>
        private void ShowItemInfo(PDPIItemInfoParam param)
        {
            try
            {
                List<PDPIItemInfo> listBiitem = new List<PDPIItemInfo>();
                int total = 0;

                listBiitem = bizIteminfo.GetCheckData(param);
                // The count query is sent with iIndex 0 rather than the page index used for the
                // page query.
                param.iIndex = 0;
                total = bizIteminfo.GetCheckDataQty(param);

                // Grid changes must run on the UI thread, so they are marshalled through Invoke,
                // which waits for them to finish.
                dgvItemlist.Invoke(new ThreadStart(() =>
                {
                    dgvItemlist.Rows.Clear();
                    dgvItemlist.Columns["ColStock"].Visible = true;
                    if (listBiitem.Count > 0)
                    {
                        bool chkSeled = this.chkSelAll.Checked;
                        for (int i = 0; i < listBiitem.Count; i++)
                        {
                            // Rows with itemId 0 are skipped, so the numbering below counts only
                            // rows actually added.
                            if (listBiitem[i].itemId == 0) { continue; }

                            dgvItemlist.Rows.Add();

                            dgvItemlist["ColSeleded", dgvItemlist.Rows.Count - 1].Value = chkSeled;
                            // Row number equals page offset plus position; with indexPage 2,
                            // pageSize 50 and the third added row, (2 - 1) * 50 + 3 = 53.
                            dgvItemlist["col_no", dgvItemlist.Rows.Count - 1].Value = (btnPageQuery.indexPage - 1) * btnPageQuery.pageSize + dgvItemlist.Rows.Count;
                            dgvItemlist["ColSoft_id", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].softId;
                            dgvItemlist["ColItem_id", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].itemId;
                            dgvItemlist["ColSub_no", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].subNo;
                            dgvItemlist["ColItem_Name", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].itemName;
                            dgvItemlist["ColBar_code", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].barcode;
                            dgvItemlist["ColSize", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].size;
                            dgvItemlist["ColUnit", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].unit;
                            dgvItemlist["ColStock", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].stock;
                            // Prices are stored as two-decimal strings; btnOk_Click parses them
                            // back with ToDecimal.
                            dgvItemlist["ColSalePrice", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].salePice.ToString("0.00");
                            dgvItemlist["ColInPrice", dgvItemlist.Rows.Count - 1].Value = listBiitem[i].inPrice.ToString("0.00");
                        }
                    }
                }));

                if (total > btnPageQuery.pageSize)
                {
                    // Rounds up: total 120 with pageSize 50 gives 120 % 50 = 20, so 2 + 1 = 3
                    // pages; total 100 gives exactly 2.
                    btnPageQuery.pageCount = total % btnPageQuery.pageSize == 0 ? total / btnPageQuery.pageSize : total / btnPageQuery.pageSize + 1;
                }
                else
                {
                    // At most one page of results resets both the page count and the current page
                    // to 1.
                    btnPageQuery.pageCount = btnPageQuery.indexPage = 1;
                }

            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSelItemInfoDT), ex);
                MessageBoxEx.Show(this, "商品查询失败！" + ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the wait dialog is closed either way.
                this.CloseWait();
            }

        }

        private void chkSelAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool chk = this.chkSelAll.Checked;
                for (int i = 0; i < dgvItemlist.Rows.Count; i++)
                {
                    dgvItemlist["ColSeleded", i].Value = chk;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSelItemInfoDT), ex);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                List<PDPIItemInfo> listItem = new List<PDPIItemInfo>();
                PDPIItemInfo item = null;
                string sPrice = string.Empty;

                // Commits a tick still in edit mode so the cell Value below reflects the user's
                // last click.
                dgvItemlist.EndEdit();
                for (int i = 0; i < dgvItemlist.Rows.Count; i++)
                {
                    // Tick cells hold bool values written by ShowItemInfo or
                    // chkSelAll_CheckedChanged.
                    if (((bool)dgvItemlist["ColSeleded", i].Value) == false) { continue;}
                    {
                        item = new PDPIItemInfo();
                        item.itemId =UtilityHandler.ToIntEx(dgvItemlist["ColItem_id", i].Value);
                        item.itemName = UtilityHandler.ToStringEx(dgvItemlist["ColItem_Name", i].Value);
                        item.barcode = UtilityHandler.ToStringEx(dgvItemlist["ColBar_code", i].Value);
                        item.salePice = UtilityHandler.ToDecimal(dgvItemlist["ColSalePrice", i].Value);
                        item.unit = UtilityHandler.ToStringEx(dgvItemlist["ColUnit", i].Value);
                        item.subNo = UtilityHandler.ToStringEx(dgvItemlist["ColSub_no", i].Value);
                        item.size = UtilityHandler.ToStringEx(dgvItemlist["ColSize", i].Value);
                        item.stock = UtilityHandler.ToDecimal(dgvItemlist["ColStock", i].Value);
                        item.inPrice = UtilityHandler.ToDecimal(dgvItemlist["ColInPrice", i].Value);
                        listItem.Add(item);
                    }
                }
                if (listItem.Count > 0)
                {
                    SelItem(listItem);
                    this.Close();
                }
                else
                {
                    MessageBoxEx.Show(this, "没有选择任何商品！");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSelItemInfoDT), ex);
            }
            
        }

        /// <summary>
        /// Sets sale_prc on each passed item when BizPrice finds a branch price with the "AS"
        /// argument; items without a result keep their price, and every item is returned in input
        /// order.
        /// </summary>
        public List<bi_item> GetbranchPrice(List<bi_item> listitem)
        {
            List<bi_item> result = new List<bi_item>();
            foreach (bi_item item in listitem)
            {
                SalePriceRet rt = BizPrice.GetbranchPrice(item, "AS");
                if (rt.bResult)
                {
                    item.sale_prc = rt.Price.Value;
                }
                result.Add(item);
            }
            return result;
        }

        private void txtPageSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;

            // Only the digits 0 to 9 and backspace are accepted.
            if ((keyChar < '0' || keyChar > '9') && keyChar != '\b')
            {
                e.Handled = true;
            }

            // Passes the same event args on, so a rejected key is already marked handled for the
            // form's KeyPress handlers.
            base.OnKeyPress(e);
        }

        private void btnPageQuery_Query(int indexPage)
        {
            try
            {
                // Page indexes start at 1; zero or negative values only show a message.
                if (indexPage > 0)
                {
                    PDPIItemInfoParam param = new PDPIItemInfoParam();
                    param.softId = SysPara.softid;
                    param.branchNo = SysPara.BranchNo;
                    param.iIndex = indexPage;
                    param.iPage = btnPageQuery.pageSize;
                    // Same wait-dialog pattern as ShowInfo, but keeps the requested page index
                    // instead of resetting to 1.
                    thread = new Thread(() => { ShowItemInfo(param); });
                    thread.IsBackground = true;
                    frmWait = new FrmWait("加载中，请稍等...");
                    frmWait.Shown += (s, e) => thread.Start();
                    frmWait.ShowDialog();
                    frmWait.Dispose();
                }
                else
                {
                    MessageBoxEx.Show(this, "页数不正确");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmSelItemInfoDT),ex);
            }

        }

        public void CloseWait()
        {
            try
            {
                // From the worker thread the close is marshalled to the UI thread; closing the
                // dialog ends ShowDialog in the loading method, which then disposes it.
                if (this.InvokeRequired)
                {
                    ThreadStart starter = delegate
                    {
                        if (frmWait != null)
                        {
                            frmWait.Close();
                        }
                    };

                    this.Invoke(starter);
                }
                else
                {
                    if (frmWait != null)
                        frmWait.Close();
                }
            }
            catch { }
        }
    }
}
