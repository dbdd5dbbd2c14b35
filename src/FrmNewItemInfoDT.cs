/*
 * Creates or edits one item record on a point-of-sale form. When given an existing bi_item, the
 * form prefills its fields for editing; otherwise, with the network on, it looks up the barcode
 * online to prefill name, unit and size. Saving checks the barcode check digit and the prices,
 * then a background task builds a bi_item from the controls, sends it encrypted and signed to the
 * server, and stores the returned record locally. Both background paths share frmwait: it is shown
 * modally, its Shown event starts the task, and the task's finally block closes it through
 * CloseWait.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Utility;
using MILELOR.Cloud.POS.Pub;
using System.Threading.Tasks;
using System.Threading;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 没找到商品时新建表的时候进入
    /// </summary>
    public partial class FrmNewItemInfoDT : FrmBase
    {
        private const string AlphaNumeric = "^[a-zA-Z0-9]*$";
        private string strBarCode = string.Empty;
        /// <summary>
        /// Fixed class, brand and supplier codes sent with every new item; edits keep the values
        /// already on the item.
        /// </summary>
        string clsNo = "00";
        string brandNo = "0000";
        string supNo = "0000";
        bool isFarm = false;
        bi_item item_Update = null;
        /// <summary>
        /// Set in FrmNewItemInfo_Load and read by btnNew_Click to choose between NewItemInfo and
        /// UpdateItemInfo.
        /// </summary>
        bool isNew = true;

        /// <summary>
        /// Both arguments are optional: with no item the form creates a new record, and the barcode
        /// only seeds the barcode box.
        /// </summary>
        public FrmNewItemInfoDT(string _strBarCode = "", bi_item item = null)
            : base()
        {
            strBarCode = _strBarCode;
            item_Update = item;      //需要修改的商品信息
            InitializeComponent();
        }

        /// <summary>
        /// Picks edit or create mode from item_Update, so the constructor's arguments must be set
        /// before the form loads.
        /// </summary>
        private void FrmNewItemInfo_Load(object sender, EventArgs e)
        {
            // In edit mode this is overwritten by the item's own barcode a few lines below.
            txtBarCode.Text = strBarCode;

            if (item_Update != null)
            {
                btnNew.ButtonText = "修改";
                lblTitle.Text = "编辑档案";
                txtBarCode.Text = item_Update.item_barcode;
                txtItemName.Text = item_Update.item_name;
                txtUnit.Text = item_Update.unit_no;
                txtSize.Text = item_Update.item_size;
                txtInPrice.Text = item_Update.in_prc.ToString("0.00");
                txtSalePrice.Text = item_Update.sale_prc.ToString("0.00");
                isNew = false;
                // Sets a default first, so a flag outside "00", "01" and "02" leaves the combo box
                // on its first entry.
                cmbItemFlag.SelectedIndex = 0;
                switch (item_Update.item_flag)
                {
                    case "00":
                        cmbItemFlag.SelectedIndex = 0;
                        break;
                    case "01":
                        cmbItemFlag.SelectedIndex = 1;
                        break;
                    case "02":
                        cmbItemFlag.SelectedIndex = 2;
                        break;
                }
                // A flag counts as set only when it is exactly "1"; any other value clears the
                // box.
                chkIsDiscount.Checked = item_Update.zk_flag == "1";
                chkIsStock.Checked = item_Update.stock_flag == "1";
            }
            else
            {
                btnNew.ButtonText = "新建";
                lblTitle.Text = "新建档案";
                chkIsDiscount.Enabled = chkIsStock.Enabled = txtSize.Enabled = txtUnit.Enabled = true;
                isNew = true;
                cmbItemFlag.SelectedIndex = 0;
            }
            // The online lookup and its wait dialog run only for a new item when the network is
            // enabled.
            if (SysPara.Net && isNew)
            {
                frmwait = new FrmWait("加载中，请稍等...");     //等在线查询
                Action action = () =>
                {
                    frmwait.ShowDialog();
                };
                // BeginInvoke lets Load finish before the modal wait dialog takes over the message
                // loop.
                BeginInvoke(action);

                //异步实时查码表
                // The lookup starts once the wait dialog is shown, so its CloseWait finds the
                // dialog open.
                frmwait.Shown += delegate { new Task(GetPublicInfo).Start(); };
            }
        }

        /// <summary>
        /// 通过公共条码查询
        /// </summary>
        private void GetPublicInfo()
        {
            try
            {
                Result result = PosProxy.GetBwGdsInfo(strBarCode);
                // Nothing is filled in when the call fails or returns no data; the wait dialog
                // still closes in the finally block.
                if (result.bResult && result.oResult != null)
                {
                    List<bwGdsResult> gdsInfo = JsonHelp.ToObject<List<bwGdsResult>>(result.oResult.ToStringEx());
                    if (gdsInfo != null && gdsInfo.Count > 0)
                    {
                        // Controls may only be touched on the UI thread.
                        ThreadStart th = () =>
                        {
                            // Only the first match is used, and it overwrites whatever the user
                            // has already typed in these three boxes.
                            txtItemName.Text = gdsInfo[0].item_name;
                            txtUnit.Text = gdsInfo[0].unit_no;
                            txtSize.Text = gdsInfo[0].item_size;
                            // Moves on to the purchase price only when the lookup supplied a name.
                            if (txtItemName.Text.Length > 0)
                                txtInPrice.Focus();
                        };
                        Invoke(th);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmNewItemInfoDT), ex);    //异常日志记录
            }
            finally
            {
                // Runs on success, on failure and on exceptions, so the modal wait dialog never
                // stays open.
                CloseWait(frmwait);   //关闭等待窗口
            }
        }


        /// <summary>
        /// Enter moves focus through name, unit, size, purchase price and sale price, in that
        /// order.
        /// </summary>
        private void txtItemName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtUnit.Focus();
            }
        }

        private void txtUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSize.Focus();
            }
        }

        private void txtSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtInPrice.Focus();
            }
        }

        private void txtInPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtSalePrice.Focus();
            }
        }


        #region 新档案 +void btnNew_Click(object sender, EventArgs e)
        /// <summary>
        /// Called from background tasks; Invoke runs Close on the UI thread and waits for it to
        /// finish.
        /// </summary>
        private void CloseWait(Form waitForm)
        {
            Invoke(new ThreadStart(() =>
            {
                waitForm.Close();
            }));
        }

        /// <summary>
        /// Shared by the lookup and the save paths; each one assigns a new FrmWait before starting
        /// its task.
        /// </summary>
        private Form frmwait;
        //新建商品档案
        private void btnNew_Click(object sender, EventArgs e)
        {
            // In practice mode nothing is sent or saved.
            if (SysPara.IsExercisePay)
            {
                MILELOR.Cloud.POS.MessageBoxEx.Show(this, "练习模式，不允许操作！");
                return;
            }

            decimal iInPrc = txtInPrice.Text.ToDecimal();
            decimal iSalePrc = txtSalePrice.Text.ToDecimal();
            string barcode = txtBarCode.Text.Trim();

            if (barcode.Length == 0)
            {
                MILELOR.Cloud.POS.MessageBoxEx.Show("条码没有输入");
                txtBarCode.Focus();
                return;
            }
            // Recomputes the check digit from every character except the last and compares the
            // result with the whole barcode. Only an 8- or 13-character barcode with a matching
            // last digit passes without a prompt. Any other length passes through CkeckBarcode
            // unchanged, one character short, so it always asks. For example, "1234567890128"
            // passes, while "1234567890125" asks.
            string barOk = CkeckBarcode(barcode.Substring(0, barcode.Length - 1));
            if (barOk != barcode)
            {
                DialogResult result = MILELOR.Cloud.POS.MessageBoxEx.Show(this, "条码[" + barcode + "]不是标准条码，是否继续？", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            if (txtItemName.Text.Length == 0)
            {
                MILELOR.Cloud.POS.MessageBoxEx.Show("商品名称没有输入");
                txtItemName.Focus();
                return;
            }
            // Zero and negative prices are rejected outright, and the user is sent back to that
            // box.
            if (iInPrc <= 0)
            {
                MILELOR.Cloud.POS.MessageBoxEx.Show("进价必需大于0");
                txtInPrice.Focus();
                return;
            }
            if (iSalePrc <= 0)
            {
                MILELOR.Cloud.POS.MessageBoxEx.Show("零售价必需大于0");
                txtSalePrice.Focus();
                return;
            }

            // Amounts above 100000 are allowed, but only after the user confirms.
            if (iInPrc > 100000)
            {
                DialogResult result = MILELOR.Cloud.POS.MessageBoxEx.Show(this, "进价过大是否继续?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            if (iSalePrc > 100000)
            {
                DialogResult result = MILELOR.Cloud.POS.MessageBoxEx.Show(this, "销价过大是否继续?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.No)
                {
                    return;
                }
            }

            //显示等待窗口
            frmwait = new FrmWait("加载中，请稍等...");     //等在线查询
            // BeginInvoke lets this handler return before the wait dialog opens. The task starts
            // once the dialog is shown, so the Invoke in CloseWait is handled inside that
            // dialog's message loop.
            BeginInvoke(new ThreadStart(() =>
            {
                frmwait.ShowDialog();
            }));
            frmwait.Shown += delegate { new Task(() =>
            {
                if (isNew)
                    NewItemInfo();
                else
                    UpdateItemInfo();
            }).Start(); };
        }

        /// <summary>
        /// Runs on the task started from btnNew_Click. It reports success only by setting
        /// DialogResult to OK, and it reports every failure with a message box.
        /// </summary>
        private void NewItemInfo()
        {
            try
            {
                // A new object, so sup_no, cls_no and brand_no come from the fixed fields rather
                // than from any earlier record.
                bi_item item = new bi_item();
                // This runs on a task: the fields are read on the UI thread.
                Invoke(new ThreadStart(() =>
                {
                    item.item_name = txtItemName.Text.Trim();
                    item.in_prc = txtInPrice.Text.Trim().ToDecimal();
                    item.sale_prc = txtSalePrice.Text.Trim().ToDecimal();
                    item.item_barcode = txtBarCode.Text;
                    item.softid = SysPara.softid;
                    item.unit_no = txtUnit.Text.Trim();
                    item.sup_no = supNo;
                    item.cls_no = clsNo;
                    item.brand_no = brandNo;
                    item.item_size = txtSize.Text.Trim();
                    item.stock_flag = chkIsStock.Checked ? "1" : "0";
                    item.zk_flag = chkIsDiscount.Checked ? "1" : "0";
                    // Maps combo index 1 to "01" and index 2 to "02"; any other index, including
                    // -1, gives "00".
                    item.item_flag = cmbItemFlag.SelectedIndex == 1 ? "01" : cmbItemFlag.SelectedIndex == 2 ? "02" : "00";
                }));

                string parStr = JsonHelp.ToString(item);
                // The JSON is encrypted with the first eight characters of SysPara.Key, and the
                // MD5 of that ciphertext is sent alongside it as the signature.
                string encypt = IOEDString.Request(parStr, SysPara.Key.Substring(0, 8));
                string Sign = HashEncode.GetMD5(encypt);
                Result result = PosProxy.NetRequest(Condition.AddItem, encypt, Sign, SysPara.Key);
                // Two layers: result says whether the request reached the server, and the
                // serverResult decoded from its payload says whether the server accepted the item.
                if (result.bResult)
                {
                    Result serverResult = JsonHelp.ToObject<Result>(result.oResult.ToStringEx());
                    if (serverResult.bResult)
                    {
                        // Logged once the server has added the item.
                        BizLog.AddLog(new pos_log { oper_type = UtilityHandler.ToStringEx((int)UserOperType.EditItem), oper_txt = string.Format("前台新增商品，条码:{0}，品名:{1}", item.item_barcode, item.item_name) });
                        bi_item savedItem = JsonHelp.ToObject<bi_item>(serverResult.oResult.ToStringEx());
                        // The locally saved copy is the server's returned record, with its
                        // assigned item_id, not the object built above. If no record comes back,
                        // or its item_id is 0 or less, nothing is saved and no message is shown.
                        if (savedItem != null && savedItem.item_id > 0)
                        {
                            BizItemInfo biz = new BizItemInfo();
                            if (biz.SaveBiItem(savedItem))
                            {
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                MILELOR.Cloud.POS.MessageBoxEx.Show("本地保存失败");
                            }
                        }
                    }
                    else
                    {
                        MILELOR.Cloud.POS.MessageBoxEx.Show(this, "新建失败!" + serverResult.errMsg);
                    }
                }
                else
                {
                    MILELOR.Cloud.POS.MessageBoxEx.Show(this, "新建失败，可能网络无法连通");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmNewItemInfoDT), ex);
                MILELOR.Cloud.POS.MessageBoxEx.Show(this, "新建失败");
            }
            finally
            {
                CloseWait(frmwait);
            }
        }

        /// <summary>
        /// Mirrors NewItemInfo but sends Condition.ModItem and writes no BizLog entry.
        /// </summary>
        private void UpdateItemInfo()
        {
            try
            {
                // Edits a copy, so the caller's object keeps its saved values when the request
                // fails.
                bi_item item = JsonHelp.ToObject<bi_item>(JsonHelp.ToString(item_Update));
                Invoke(new ThreadStart(() =>
                {
                    item.item_barcode = txtBarCode.Text;
                    item.item_name = txtItemName.Text.Trim();
                    item.in_prc = txtInPrice.Text.Trim().ToDecimal();
                    item.sale_prc = txtSalePrice.Text.Trim().ToDecimal();
                    item.softid = SysPara.softid;
                    // Copies the id again so the server gets the id of the record being edited,
                    // whatever the JSON round trip produced.
                    item.item_id = item_Update.item_id;
                    item.unit_no = txtUnit.Text.Trim();
                    item.item_size = txtSize.Text.Trim();
                    item.item_flag = cmbItemFlag.SelectedIndex == 1 ? "01" : cmbItemFlag.SelectedIndex == 2 ? "02" : "00";
                    item.stock_flag = chkIsStock.Checked ? "1" : "0";
                    item.zk_flag = chkIsDiscount.Checked ? "1" : "0";
                }));

                string parStr = JsonHelp.ToString(item);
                string encypt = IOEDString.Request(parStr, SysPara.Key.Substring(0, 8));
                string Sign = HashEncode.GetMD5(encypt);
                Result result = PosProxy.NetRequest(Condition.ModItem, encypt, Sign, SysPara.Key);
                if (result.bResult)
                {
                    Result serverResult = JsonHelp.ToObject<Result>(result.oResult.ToStringEx());
                    if (serverResult.bResult)
                    {
                        bi_item savedItem = JsonHelp.ToObject<bi_item>(serverResult.oResult.ToStringEx());
                        if (savedItem != null && savedItem.item_id > 0)
                        {
                            BizItemInfo biz = new BizItemInfo();
                            if (biz.SaveBiItem(savedItem))
                            {
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                MILELOR.Cloud.POS.MessageBoxEx.Show("本地保存失败");
                            }
                        }
                    }
                    else
                    {
                        MILELOR.Cloud.POS.MessageBoxEx.Show(this, "修改失败!" + serverResult.errMsg);
                    }
                }
                else
                {
                    MILELOR.Cloud.POS.MessageBoxEx.Show(this, "修改失败，可能网络无法连通");
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmNewItemInfoDT), ex);
                MILELOR.Cloud.POS.MessageBoxEx.Show(this, "修改失败");
            }
            finally
            {
                CloseWait(frmwait);
            }
        }
        #endregion


        private void bntClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every activation of the form, not only the first, and each time puts focus in
        /// the barcode box.
        /// </summary>
        private void FrmNewItemInfo_Activated(object sender, EventArgs e)
        {
            txtBarCode.Focus();
        }

        #region 各个输入框的软件盘输入
        /// <summary>
        /// These buttons open an on-screen keyboard for their box: a full keyboard for name, unit
        /// and size, and a number pad for the two prices.
        /// </summary>
        private void btnName_Click(object sender, EventArgs e)
        {
            ShowKeyBorard.ShowKeyborad(this, txtItemName);
        }

        private void btnInPrice_Click(object sender, EventArgs e)
        {
            ShowKeyBorard.ShowNum(this, txtInPrice);
        }

        private void btnSalePrice_Click(object sender, EventArgs e)
        {
            ShowKeyBorard.ShowNum(this, txtSalePrice);
        }
        private void btnUnit_Click(object sender, EventArgs e)
        {
            ShowKeyBorard.ShowKeyborad(this, txtUnit);
        }
        private void btnSize_Click(object sender, EventArgs e)
        {
            ShowKeyBorard.ShowKeyborad(this, txtSize);
        }
        #endregion

        /// <summary>
        /// Takes a code without its check digit and returns it with one appended. Only trimmed
        /// lengths 7 and 12 get a digit; any other code comes back unchanged. Digits at odd
        /// positions (counted from 1) go into iSum1 and those at even positions into iSum2.
        /// </summary>
        public static string CkeckBarcode(string code)
        {
            int i = 1;
            int iSum1 = 0;
            int iSum2 = 0;
            int iCode = 0;
            int iLen = 0;

            iLen = code.Trim().Length;
            if (iLen != 7 && iLen != 12)
            {
                return code;
            }
            while (i <= iLen)
            {
                if (i % 2 == 1)
                {
                    iSum1 = iSum1 + (code.Substring(i - 1, 1)).ToIntEx();
                }
                else
                {
                    iSum2 = iSum2 + (code.Substring(i - 1, 1)).ToIntEx();
                }
                i++;
            }
            if (iLen == 7)
            {
                // For 7 digits, the odd positions carry weight 3. For "1234567": iSum1=16 and
                // iSum2=12, so 12+48=60, (10-0)%10=0, giving "12345670".
                iCode = (10 - (iSum2 + iSum1 * 3) % 10) % 10;
            }
            else
            {
                // For 12 digits, the even positions carry weight 3. For "123456789012": iSum1=26
                // and iSum2=22, so 26+66=92, and (250-92)%10=8, giving "1234567890128".
                iCode = (250 - (iSum1 + iSum2 * 3)) % 10;
            }
            code = code + iCode;
            return code;
        }

        private void txtInPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            // Blocks a second decimal point: a '.' is refused once the text already holds one.
            if (keyChar == '.' && txtInPrice.Text.IndexOf(".") > -1)
                e.Handled = true; //屏蔽小数点
            // Lets through only digits, the decimal point and backspace.
            if (keyChar != '.' && (keyChar < '0' || keyChar > '9') && keyChar != '\b')
            {
                e.Handled = true; //验证只能输入数字
            }
        }

        /// <summary>
        /// Applies the same key filter as txtInPrice_KeyPress, here to the sale price box.
        /// </summary>
        private void txtSalePrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;
            if (keyChar == '.' && txtSalePrice.Text.IndexOf(".") > -1)
                e.Handled = true; //屏蔽小数点
            if (keyChar != '.' && (keyChar < '0' || keyChar > '9') && keyChar != '\b')
            {
                e.Handled = true; //验证只能输入数字
            }
        }

        /// <summary>
        ///  快捷键F5新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmNewItemInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Passes null for both arguments; btnNew_Click does not use them, so F5 runs the
                // same checks and save as the button.
                btnNew_Click(null, null);
            }
        }
    }
}
