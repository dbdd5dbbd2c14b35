/*
 * Runs a point-of-sale payment dialog: it takes the amount due, can round it according to a system
 * setting, shows the totals, and lets the cashier key or scan an amount that btnPay_Click passes
 * to Pay. Key codes arriving in Listener_ScanerCodeEvent build the amount string in
 * uPayAmt.sale_amt. The isFirst flag decides whether a keystroke replaces the preset amount or
 * appends to it, and refund sales (SellWay.NoValid) keep a leading minus sign. For a member,
 * btnRetuPay and btnChangePay chain member balances: rebate first, then change-purchase balance,
 * then stored value through bntVipPay_Click. When no further balance applies, or a step throws,
 * payWay returns to "100" and cardNo is cleared; FrmPay_Load reads payable and SaleDetail, so both
 * need setting before the form loads.
 */
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.ResourcesEx.Properties;
using MILELOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmPayBrileNor : MILELOR.Cloud.POS.Pub.FrmBase
    {
        private decimal payableOld;
        public event ItemDiscounteEventHandle ItemDiscount;///折扣事件

        Cloud.POS.ControlEx.FrmWait frmwait;

        /// <summary>
        /// Win32 imports from user32: ReleaseCapture frees the mouse capture held by the calling
        /// thread, and SendMessage sends a message to a window handle and waits until it is
        /// handled.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        #region 初始化信息

        BizSale bizSale = new BizSale();
        BizSaleOrder bizSaleOrder = new BizSaleOrder();
        /// <summary>
        /// Amount handed to Pay: the keyed amount in btnPay_Click, or the amount a member-balance
        /// dialog returns on OK. TmpPayable exposes it read-only.
        /// </summary>
        decimal tmpPayable = 0;
        Result result;
        pos_master master;
        pos_master cMaster;
        /// <summary>
        /// Sale lines; InitializeData writes the operation time into each one, so this must be set
        /// before the form loads.
        /// </summary>
        public System.Collections.Generic.List<pos_detail> SaleDetail { get; set; }
        List<pos_pay> pays;
        List<pos_pay> cpays;
        Thread thdPrint;
        public pos_poison poison;
        string tokenNo = string.Empty;
        List<string> tokenList = new List<string>();
        int iFlow = 1;

        #endregion
        bool isOk = false;
        #region UI事件


        private Image img = null;

        decimal discount = 0;
        /// <summary>
        /// Starts true; the rebate and change-purchase steps clear it just before they call Pay.
        /// </summary>
        bool isSync = true;
        public string payId = string.Empty;

        string cardNo = string.Empty;
        /// <summary>
        /// Sale mode as given to the constructor, with SellWay.Change stored as SellWay.Valid. In
        /// SellWay.NoValid, keyed amounts carry a minus sign and zero or negative amounts pass the
        /// member checks.
        /// </summary>
        SellWay sellWay;

        string operDate = string.Empty;

        decimal disrebate = 1;
        /// <summary>
        /// Part of payable removed by rounding in FrmPay_Load; it stays 0 when rounding is off, and
        /// it is shown together with mlAmt in lblRoundAmt.
        /// </summary>
        decimal roundAmt = 0;
        decimal mlAmt = 0;

        int DebtCount = 0;

        public List<pos_pay> PosPay = null;

        string paytype = string.Empty;
        public bool isPickUpOrder = false;
        #endregion


        /// <summary>
        /// 系统应收
        /// </summary>
        public decimal mainPayable { get; set; }

        /// <summary>
        /// 应收
        /// </summary>
        public decimal payable { get; set; }

        public decimal disPayable { get; set; }

        /// <summary>
        /// 实收
        /// </summary>
        decimal paid { get; set; }

        /// <summary>
        /// 找零
        /// </summary>
        decimal change { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal totalAmt = 0;

        bool zhifubKey = true;
        bool weiXinKey = true;
        bool bwPayKwy = true;
        bool vipPayKey = true;
        bool vipQianKey = true;
        bool giftTokeKey = true;
        bool bankPayKey = true;
        public decimal TmpPayable
        {
            get
            {
                return tmpPayable;
            }

        }

        public string SheetNo { get; set; }

        public string ReMark { get; set; }
        public string VipNo { get; set; }

        public string ScanBarcode { get; set; }

        MILELOR.Cloud.POS.Pay.ShopBaby.ShopBabyBLL shopBabyBLL = new Cloud.POS.Pay.ShopBaby.ShopBabyBLL();
        public string OrgSheetNo { get; set; }

        /// <summary>
        /// Code of the payment way in progress: "202" during change-purchase, "203" during rebate,
        /// and "100" whenever a member step falls back, which the error messages call cash payment.
        /// </summary>
        string payWay = "100";

        /// <summary>
        /// Member number and password copied from vipInfo in the constructor; cardNo takes vip_no
        /// while a member balance is being paid.
        /// </summary>
        string vip_no = string.Empty;
        string vip_pass = string.Empty;
        string payName = string.Empty;
        bool finish = false;
        public decimal zhaol = 0;

        /// <summary>
        /// Member record, or null for no member; the balance methods read chg_amt, retu_amt,
        /// is_spare, spare_amt and least_amt from it.
        /// </summary>
        vip_infoResult vipInfo = null;
        /// <summary>
        /// 构造
        /// </summary>
        public FrmPayBrileNor(SellWay sellWay, vip_infoResult vipInfo)
        {
            try
            {
                InitializeComponent();


                btnDel.BackgroundImage = global::MILELOR.Cloud.POS.ResourcesEx.Properties.Resources.del2;
                btnDel.Image = global::MILELOR.Cloud.POS.ResourcesEx.Properties.Resources.del2;
                this.sellWay = sellWay == SellWay.Change ? SellWay.Valid : sellWay;
                this.vipInfo = vipInfo;
                if (vipInfo != null)
                {
                    vip_no = vipInfo.vip_no;
                    vip_pass = vipInfo.vip_pass;
                }

            }
            catch (Exception ex)
            {
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), ex.Message);
            }
        }


        public List<pos_detail> ChangeDetail { get; set; }

        #region 多次扫描商品条码

        ScanerHook listener = new ScanerHook();
        string codes = string.Empty;

        private void StartScanerHook()
        {

            try
            {
            }
            catch (Exception eex)
            {
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), eex);
            }
        }



       private void StopScanerHook()
        {
        }
        //POS扫描枪事件触发事件//收银界面左上角金额显示处理
       private void Listener_ScanerCodeEvent(int code)
        {
            try
            {
                switch (code)
                {
                    // Codes 48 to 57 are the character codes of the digits 0 to 9. Any other code
                    // appends nothing.
                    case 48:
                        enterStr = "0";
                        break;
                    case 49:
                        enterStr = "1";
                        break;
                    case 50:
                        enterStr = "2";
                        break;
                    case 51:
                        enterStr = "3";
                        break;
                    case 52:
                        enterStr = "4";
                        break;
                    case 53:
                        enterStr = "5";
                        break;
                    case 54:
                        enterStr = "6";
                        break;
                    case 55:
                        enterStr = "7";
                        break;
                    case 56:
                        enterStr = "8";
                        break;
                    case 57:
                        enterStr = "9";
                        break;
                    default:
                        enterStr = string.Empty;
                        break;
                }
                // isFirst is false until the first key after load or after btnPay_Click resets it,
                // so that first key replaces the preset amount instead of appending to it.
                if (!isFirst)
                {
                    txtPay.Text = uPayAmt.sale_amt = "";
                }
                payStr = uPayAmt.sale_amt;
                // Rejects a second decimal point. The switch above sets digits only, so no "."
                // reaches this check.
                if (enterStr == "." && payStr.IndexOf(".") > -1)
                    return;
                // A lone zero is replaced, not extended, so typing 5 on "0" gives "5" rather than
                // "05"; in refund mode the result gets a leading minus.
                if (payStr == "0" || payStr == "-0")
                {
                    if (sellWay == SellWay.NoValid)
                        txtPay.Text = uPayAmt.sale_amt = "-" + enterStr;
                    else
                        txtPay.Text = uPayAmt.sale_amt = enterStr;
                }
                else
                {
                    // In refund mode the minus is added once, only when the current string has
                    // none; otherwise the digit is simply appended.
                    if (sellWay == SellWay.NoValid && payStr.IndexOf("-") == -1)
                        txtPay.Text = uPayAmt.sale_amt = "-" + payStr + enterStr;
                    else
                        txtPay.Text = uPayAmt.sale_amt = payStr + enterStr;
                }
                isFirst = true;
            }
            catch (Exception ex)
            {
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }

        BizPayCodeHook hook = new BizPayCodeHook();
        private void Listener_ScanerPayCodeEvent(bool isPayCode, string payCode)
        {
        }

        #endregion

        /// <summary>
        /// Scratch state for Listener_ScanerCodeEvent: enterStr is the digit just decoded, payStr
        /// the amount string before it, and isFirst records whether a key has been taken since the
        /// amount was last preset.
        /// </summary>
        string enterStr = string.Empty;
        string payStr = string.Empty;
        bool isFirst = false;
        /// <summary>
        /// Order matters: payable is copied to mainPayable before rounding so the unrounded amount
        /// is kept, and rounding runs before InitializeData so the shown total and the quick keys
        /// use the rounded value.
        /// </summary>
        private void FrmPay_Load(object sender, EventArgs e)
        {
            try
            {
                // Turns off Windows Forms cross-thread checking for the whole process, not only
                // this form, so controls can be touched from other threads without an exception.
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                mainPayable = payable;

                decimal rudPayble = 0;
                string IsMoneyRudPriceAmt = BizSystem.GetValue("IsMoneyRudPriceAmt", false);
                // Rounding applies only when the setting IsMoneyRudPriceAmt is "3". Example: if
                // GetPosdecimal returns 12.30 for a payable of 12.37, roundAmt becomes 0.07 and
                // payable becomes 12.30.
                if (IsMoneyRudPriceAmt == "3")
                {
                    rudPayble = MILELOR.Cloud.POS.BLL.BizPrice.GetPosdecimal(payable);
                    roundAmt = payable - rudPayble;
                    payable = rudPayble;
                }
                lblRoundAmt.Text = UtilityHandler.TryMath(roundAmt + mlAmt);
                InitializeData();
                SetQuickKey(payable);
                AdDisplay(true, uTotalAmt.sale_amt, lblYiShou.Text, lblDais.Text, "0.00");
                ShowMLAmt(UtilityHandler.ToStringEx(roundAmt));

            }
            catch (Exception ex)
            {
                // Load errors are shown in lblMsg as well as logged, and the form still opens.
                lblMsg.Text = ex.Message;
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }

        private void StartScanCodeTask()
        {
        }

        /// <summary>
        /// Pays part of the bill from the member's change-purchase balance, then moves on to stored
        /// value. The dialog gets the outstanding amount and the balance vipInfo.chg_amt; on OK the
        /// amount it returns is paid under way "202" with the member card, and confirmed or
        /// cancelled, the same stored-value check follows.
        /// </summary>
        private void btnChangePay()
        {
            try
            {
                // The chain ends once an earlier step paid the bill (the sale is saved)
                if (IsPaid()) return;
                // The outstanding amount is read from lblDais; when that shows zero or less, the
                // full payable is used instead.
                decimal pay = UtilityHandler.ToDecimal(lblDais.Text);
                if (pay <= 0)
                    pay = payable;
                // Refunds may go on with a zero or negative amount; valid sales stop here with a
                // message and leave payWay unchanged.
                if (pay <= 0 && sellWay != SellWay.NoValid)
                {
                    Cloud.POS.MessageBoxEx.Show(this, "会员支付，付款金额必须大于零！");
                    return;
                }

                payWay = "202";

                MILELOR.Cloud.POS.Pub.FrmChangePay frmmore = new Cloud.POS.Pub.FrmChangePay();
                //换购
                frmmore.orderAmt = pay;
                // vipInfo is read here before any null test, so this method expects a member to be
                // set.
                frmmore.chgAmt = vipInfo.chg_amt;

                if (frmmore.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    tmpPayable = frmmore.chgAmt;
                    cardNo = vip_no;
                    isSync = false;
                    Pay(false);
                    if (vipInfo != null)
                    {
                        if (vipInfo.is_spare == "1")
                        {
                            // Stored value is tried only when the balance above the member's
                            // minimum is positive, or in a refund. Example: spare_amt 50 and
                            // least_amt 20 give 30, so bntVipPay_Click runs if way "200" is
                            // enabled. If either amount is null, yk is null and the test fails.
                            decimal? yk = vipInfo.spare_amt - vipInfo.least_amt;
                            if (yk > 0 || sellWay == SellWay.NoValid)
                            {
                                if (BizCommon.GetPosPayWayIsUse("200"))
                                {
                                    bntVipPay_Click(null, null);
                                }
                                else
                                {
                                    // No usable stored value: the payment way returns to "100" and
                                    // the card number is cleared.
                                    payWay = "100";
                                    cardNo = string.Empty;
                                }//暂存
                            }
                            else
                            {
                                payWay = "100";
                                cardNo = string.Empty;
                            }
                        }
                        else
                        {
                            payWay = "100";
                            cardNo = string.Empty;

                        }
                    }
                    else
                    {
                        payWay = "100";
                        cardNo = string.Empty;
                    }


                }
                else
                {
                    // A cancelled dialog pays nothing here but still runs the same stored-value
                    // check.
                    if (vipInfo != null)
                    {
                        if (vipInfo.is_spare == "1")
                        {
                            decimal? yk = vipInfo.spare_amt - vipInfo.least_amt;
                            if (yk > 0 || sellWay == SellWay.NoValid)
                            {
                                if (BizCommon.GetPosPayWayIsUse("200"))
                                {
                                    bntVipPay_Click(null, null);
                                }
                                else
                                {
                                    payWay = "100";
                                    cardNo = string.Empty;
                                }//暂存
                            }
                            else
                            {
                                payWay = "100";
                                cardNo = string.Empty;
                            }
                        }
                        else
                        {
                            payWay = "100";
                            cardNo = string.Empty;

                        }
                    }
                    else
                    {
                        payWay = "100";
                        cardNo = string.Empty;
                    }
                }
            }
            catch (Exception exx)
            {
                // Any exception in the chain shows a message, falls back to way "100" with no
                // card, and is then logged.
                Cloud.POS.MessageBoxEx.Show("会员暂存金额支付出现异常，转为现金付款！");
                cardNo = string.Empty;
                payWay = "100";
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), exx);

            }
        }

        /// <summary>
        /// First link of the member-balance chain: pays from the rebate balance under way "203",
        /// then hands over to btnChangePay, whose IsPaid check ends the chain if the rebate covered
        /// the bill, and from there to stored value.
        /// </summary>
        private void btnRetuPay()
        {
            try
            {
                #region 
                decimal pay = UtilityHandler.ToDecimal(lblDais.Text);
                if (pay <= 0)
                    pay = payable;
                if (pay <= 0 && sellWay != SellWay.NoValid)
                {
                    Cloud.POS.MessageBoxEx.Show(this, "会员支付，付款金额必须大于零！");
                    return;
                }

                payWay = "203";

                MILELOR.Cloud.POS.Pub.FrmRetuPay frmmore = new Cloud.POS.Pub.FrmRetuPay();
                frmmore.orderAmt = pay;


                // The rebate balance is converted from vipInfo.retu_amt; as in btnChangePay,
                // vipInfo must be set before this line.
                frmmore.retuAmt = UtilityHandler.ToDecimal(vipInfo.retu_amt);

                if (frmmore.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    tmpPayable = frmmore.retuAmt;
                    cardNo = vip_no;
                    isSync = false;
                    Pay(false);
                    // The change-purchase step runs only for a member with a positive chg_amt,
                    // outside refund mode, and when way "201" is enabled; otherwise the
                    // stored-value check runs directly.
                    if (vipInfo != null && vipInfo.chg_amt > 0 && sellWay != SellWay.NoValid)
                    {
                        if (BizCommon.GetPosPayWayIsUse("201"))
                            btnChangePay();//换购余额
                        else
                        {
                            if (vipInfo != null)
                            {
                                if (vipInfo.is_spare == "1")
                                {
                                    decimal? yk = vipInfo.spare_amt - vipInfo.least_amt;
                                    if (yk > 0 || sellWay == SellWay.NoValid)
                                    {
                                        if (BizCommon.GetPosPayWayIsUse("200"))
                                        {
                                            bntVipPay_Click(null, null);
                                        }
                                        else
                                        {
                                            payWay = "100";
                                            cardNo = string.Empty;
                                        }//暂存
                                    }
                                    else
                                    {
                                        payWay = "100";
                                        cardNo = string.Empty;
                                    }
                                }
                                else
                                {
                                    payWay = "100";
                                    cardNo = string.Empty;

                                }
                            }
                            else
                            {
                                payWay = "100";
                                cardNo = string.Empty;
                            }
                        }

                    }
                    else
                    {
                        if (vipInfo != null)
                        {
                            if (vipInfo.is_spare == "1")
                            {
                                decimal? yk = vipInfo.spare_amt - vipInfo.least_amt;
                                if (yk > 0  || sellWay == SellWay.NoValid)
                                {
                                    if (BizCommon.GetPosPayWayIsUse("200"))
                                    {
                                        bntVipPay_Click(null, null);
                                    }
                                    else
                                    {
                                        payWay = "100";
                                        cardNo = string.Empty;
                                    }//暂存
                                }
                                else
                                {
                                    payWay = "100";
                                    cardNo = string.Empty;
                                }
                            }
                            else
                            {
                                payWay = "100";
                                cardNo = string.Empty;
                            }
                        }
                        else
                        {
                            payWay = "100";
                            cardNo = string.Empty;
                        }
                    }
                }
                else
                {
                    // A cancelled rebate dialog still goes on to the change-purchase and
                    // stored-value steps under the same conditions.
                    if (vipInfo != null && vipInfo.chg_amt > 0 && sellWay != SellWay.NoValid)
                    {
                        if (BizCommon.GetPosPayWayIsUse("201"))
                            btnChangePay();//换购余额
                        else
                        {
                            if (vipInfo != null)
                            {
                                if (vipInfo.is_spare == "1")
                                {
                                    decimal? yk = vipInfo.spare_amt - vipInfo.least_amt;
                                    if (yk > 0 || sellWay == SellWay.NoValid)
                                    {
                                        if (BizCommon.GetPosPayWayIsUse("200"))
                                        {
                                            bntVipPay_Click(null, null);
                                        }
                                        else
                                        {
                                            payWay = "100";
                                            cardNo = string.Empty;
                                        }//暂存
                                    }
                                    else
                                    {
                                        payWay = "100";
                                        cardNo = string.Empty;
                                    }
                                }
                                else
                                {
                                    payWay = "100";
                                    cardNo = string.Empty;

                                }
                            }
                            else
                            {
                                payWay = "100";
                                cardNo = string.Empty;
                            }
                        }
                    }
                    else
                    {
                        if (vipInfo != null)
                        {
                            if (vipInfo.is_spare == "1")
                            {
                                decimal? yk = vipInfo.spare_amt - vipInfo.least_amt;
                                if (yk > 0 || sellWay == SellWay.NoValid)
                                {
                                    if (BizCommon.GetPosPayWayIsUse("200"))
                                    {
                                        bntVipPay_Click(null, null);
                                    }
                                    else
                                    {
                                        payWay = "100";
                                        cardNo = string.Empty;
                                    }//暂存
                                }
                                else
                                {
                                    payWay = "100";
                                    cardNo = string.Empty;
                                }
                            }
                            else
                            {
                                payWay = "100";
                                cardNo = string.Empty;

                            }
                        }
                        else
                        {
                            payWay = "100";
                            cardNo = string.Empty;
                        }
                    }
                }

                #endregion
            }
            catch (Exception exx)
            {
                // Same fallback as in btnChangePay; only the message differs, naming the rebate
                // payment.
                Cloud.POS.MessageBoxEx.Show("会员返利金额支付出现异常，转为现金付款！");
                cardNo = string.Empty;
                payWay = "100";
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), exx);

            }
        }

        #region 初始化

        /// <summary>
        /// Stamps every sale line with the operation time, sets the amount displays and picks the
        /// amount label for the sale mode. If SaleDetail is null the loop throws and the message
        /// goes to lblMsg.
        /// </summary>
        private void InitializeData()
        {
            try
            {
                operDate = DateTimeEx.GetNowLongDate;
                string[] arr = operDate.Split(' ');
                // A time string of three space-separated parts drops the middle one: "A B C"
                // becomes "A C".
                if (arr.Length == 3)
                {
                    operDate = arr[0] + " " + arr[2];
                }
                DateTime dtOperDate;
                // The conversion only checks the string: if it cannot be parsed, operDate becomes
                // null and every detail line then gets a null oper_date.
                try
                {
                    dtOperDate = Convert.ToDateTime(operDate);
                }
                catch (Exception)
                {
                    operDate = null;
                }


                foreach (pos_detail d in SaleDetail)
                {
                    d.oper_date = operDate;
                }

                uTotalAmt.sale_amt = UtilityHandler.TryMath(payable);

                var payableText = payable.ToString("0.00");
                // Longer amounts get a smaller font: 1234.56 is seven characters and keeps 21.5,
                // while 12345.67 is eight and drops to 18.25.
                if (payableText.Length > 7)
                {
                    uTotalAmt.AmtFont = new Font("微软雅黑", 18.25F, FontStyle.Bold);
                }
                else
                {
                    uTotalAmt.AmtFont = new Font("微软雅黑", 21.5F, FontStyle.Bold);
                }
                txtPay.Text = "0.00";
                // Both the total and the entry amount start at payable, so pressing pay without
                // typing pays the full amount.
                uTotalAmt.sale_amt = uPayAmt.sale_amt = UtilityHandler.TryMath(payable);


                switch (sellWay)
                {
                    case SellWay.Valid:
                        lblAmt.Text = "应收:";
                        break;
                    // Refund mode labels the amount as due back (应退) instead of due (应收).
                    case SellWay.NoValid:
                        lblAmt.Text = "应退:";
                        uPayAmt.sale_amt = UtilityHandler.TryMath(payable);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                lblMsg.Text = ex.Message;
                MILELOR.Utility.Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }


        #endregion

        /// <summary>
        /// Always returns true, so the check in btnPay_Click never stops a payment.
        /// </summary>
        private bool IsValidPay()
        {
            return true;
        }


        bool isListen = true;


        bool isPayCode = false;
        /// <summary>
        /// Pays the amount held in uPayAmt.sale_amt through Pay. Amounts above 100000 need
        /// confirmation, and a string of ten or more characters, such as 1234567.89, resets
        /// isFirst, so the next key starts a new amount whether the cashier confirms or declines.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            try
            {
                isListen = false;
                tmpPayable = UtilityHandler.TryDecimal(uPayAmt.sale_amt);
                if (tmpPayable > 100000)
                {
                    DialogResult dr = Cloud.POS.MessageBoxEx.Show(this, "金额过大是否继续?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr == DialogResult.No)
                    {
                        if (uPayAmt.sale_amt.Length >= 10)
                            isFirst = false;
                        return;
                    }
                    if (uPayAmt.sale_amt.Length >= 10)
                        isFirst = false;
                }
                if (!IsValidPay()) return;

                Pay(false);
            }
            catch (Exception ex)
            {
                Log.WriteLog(this.GetType(), ex);
            }
        }

        #region 折扣

        /// <summary>
        /// Discount state, starting at no discount: disValue 0 and disType DisType.None.
        /// </summary>
        decimal disValue = 0;

        DisType disType = DisType.None;

        #endregion

        /// <summary>
        /// Designer-managed components and controls; the logic above reads uPayAmt (entered amount
        /// as text), uTotalAmt (total), txtPay, lblDais (outstanding amount), lblRoundAmt and
        /// lblMsg.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpayway;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Panel panel6;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntex1;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntex4;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntex2;
        private MILELOR.Cloud.POS.ControlEx.Bntex bntex3;
        private MILELOR.Cloud.POS.ControlEx.PanelLine panelLine2;
        private MILELOR.Cloud.POS.ControlEx.PanelLine pnlNoControl;
        private MILELOR.Cloud.POS.ControlEx.TextBoxEx txtPay;
        private MILELOR.Cloud.POS.ControlEx.PanelLine pnlControl;
        private MILELOR.Cloud.POS.ControlEx.UserAmt uPayAmt;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnDel;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnPay;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum9;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum6;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum5;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnumDot;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum8;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum2;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum3;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum4;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum7;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum0;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnnum1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblZhaol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblDais;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label lblYiShou;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblRoundAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel pnlDis;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel7;
        private MILELOR.Cloud.POS.ControlEx.UserAmt uTotalAmt;
        private System.Windows.Forms.Label lblAmt;
        private MILELOR.Cloud.POS.ControlEx.PanelLine pnlTitle;
        private MILELOR.Cloud.POS.ControlEx.Bntex btnClose;
        private System.Windows.Forms.Label label66;
        private MILELOR.Cloud.POS.ControlEx.PanelLine pnlPayType;
        private MILELOR.Cloud.POS.ControlEx.LabelEx btnDiscount;
        private MILELOR.Cloud.POS.ControlEx.LabelEx lblWPay;
        /// <summary>
        /// Grid of payment lines; the columns declared after it hold fields such as flow id, way,
        /// rate, amount, discount and card.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPayDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlowId;
        private System.Windows.Forms.DataGridViewTextBoxColumn pay_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpaywayname;
        private System.Windows.Forms.DataGridViewTextBoxColumn colrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPayAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn payAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn disAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colcard;
        private System.Windows.Forms.DataGridViewTextBoxColumn colpaywayid;
        private System.Windows.Forms.DataGridViewTextBoxColumn paymemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn paywayIsIntegral;
    }
}
