/*
 * These are the payment dialog's handlers for manual rounding-off, the startup payment sequence,
 * button dispatch, cancelling and disposal. On Shown, it first applies any exchange credit and
 * then each preset payment. If anything is still owed after that, it opens the first member
 * payment method that qualifies. Every payment goes through Pay, which reads the shared fields
 * payWay, tmpPayable, payId, cardNo and paytype, so those fields must be set before each call. The
 * isListen flag pauses listening while a modal step runs.
 */
using System;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ResourcesEx;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Utility;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmPayBrileNor : FrmBase
    {
        private  void btnML_Click(object sender, EventArgs e)
        {
            // Stops listening while the dialog is open. Every path that ends the method turns it
            // back on (Pay does on success).
            this.isListen = false;

            // This first check takes no amount. A second check at the entered amount follows once
            // the operator has typed it.
            if (!AuthOper.Authorized("AW")) { this.isListen = true; return; }

            FrmItemEdit frm = new FrmItemEdit(OperType.修改优惠, this.mlAmt);
            frm.TopMost = true;
            frm.StartPosition = FormStartPosition.CenterScreen;
            // 录入框用完即释放：留给终结器时，它的消息框可能在它的字体之后才释放而出错
            using (frm)
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                // For a refund the amount is made negative. The check below compares magnitudes,
                // so the sign does not change the limit.
                decimal newMlAmt = frm.Result;

                //退款，抹零走负数处理
                if (this.sellWay == SellWay.退款)
                    newMlAmt = -frm.Result;

                if (!AuthOper.Authorized("AW", Math.Abs(newMlAmt))) { this.isListen = true; return; }

                // The rounding must stay strictly below the amount still owed. For example, with
                // payable 100, paid 30 and rounding 70, the sum is 70 + 30 − 100 = 0, so it is
                // rejected, while 69.50 is accepted.
                if (Math.Abs(newMlAmt) + Math.Abs(paid) - Math.Abs(payable) >= 0)
                {
                    MessageBoxEx.Show(this, "手动抹零金额不能大于等于待支付金额");
                    this.isListen = true;
                    return;
                }

                // An entered amount of zero is logged as cancelling the manual rounding.
                if (newMlAmt == 0)
                    BizLog.AddLog(new pos_log() { oper_type = ((int)LogType.ML_Clean).ToStringEx(), sheet_no = SheetNo, oper_txt = "取消手动抹零" });
                else
                    BizLog.AddLog(new pos_log() { oper_type = ((int)LogType.ML_Clean).ToStringEx(), sheet_no = SheetNo, oper_txt = string.Format("手动抹零：{0}", newMlAmt.ToStringEx()) });

                payWay = "100";
                // The label shows the automatic rounding plus the manual rounding.
                lblRoundAmt.Text = (roundAmt + newMlAmt).TryMath();
                // The rounding is passed to Pay through tmpPayable under pay way "100".
                tmpPayable = newMlAmt;

                // The previous manual rounding is added back before the new one is subtracted. For
                // example, payable 100 with an old mlAmt of 2 and a new amount of 5 gives 100 + 2
                // − 5 = 97.
                payable = payable + mlAmt - tmpPayable;
                uTotalAmt.sale_amt = payable.TryMath();
                Pay(true);
                return;
            }

            // The dialog was dismissed without Yes, so the pay way is reset and listening resumes.
            payWay = "100";
            this.isListen = true;
        }

        private void FrmPay_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region 页面启动加载后，先启动会员支付、账户支付、自有支付

        private void FrmPay_Shown(object sender, EventArgs e)
        {
            try
            {

                if (this.sellWay == SellWay.换购 && this.totalAmt > 0)
                {
                    // If the exchange credit exceeds what is payable, the customer gets money
                    // back, so the operator must confirm. Answering No cancels the whole payment
                    // dialog.
                    if (this.totalAmt > this.payable)
                    {
                        var result = MessageBoxEx.Show(this, "换购金额小于原购货金额，确认给客户退款吗?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result == System.Windows.Forms.DialogResult.No)
                        {
                            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            return;
                        }
                    }

                    this.payWay = "100";
                    // The full exchange credit is applied as a payment under pay way "100".
                    this.tmpPayable = this.totalAmt;
                    this.Pay(false);
                    // The pay way is set again after Pay, so the later steps start from "100".
                    this.payWay = "100";
                }
               
                // Preset payments are applied in list order. Each one sets the fields that Pay
                // reads. The card number, id and type are cleared afterwards so that manual payments
                // do not reuse them.
                if (this.PosPay != null && this.PosPay.Count > 0)
                {
                    foreach (pos_pay item in this.PosPay)
                    {
                        this.payWay = item.pay_way;
                        this.tmpPayable = item.pay_amt.ToDecimal();
                        this.payId = item.pay_memo;
                        this.cardNo = item.card_no;
                        this.paytype = item.pay_type;
                        this.Pay(false);
                    }
                    this.payWay = "100";
                    this.cardNo = string.Empty;
                    this.payId = string.Empty;
                    this.paytype = string.Empty;
                }
                // Paid in full (and saved) by the exchange credit or the preset payments: nothing more to take
                if (IsPaid()) return;

                #region 在线结算
                // A scanned barcode starts online payment at once, but only when pay way "502" is
                // enabled.
                if (!string.IsNullOrWhiteSpace(this.ScanBarcode) && BizCommon.GetPosPayWayIsUse("502"))
                {
                    btnBWPay_Click(sender, e);
                }
                #endregion
                if (IsPaid()) return;

                #region 挂单支付
                // At most one member payment is opened automatically. They are tried in the order
                // 203, then 201, then 200, and the method returns after the first match. Refunds
                // skip the first two.
                if (vipInfo != null && vipInfo.retu_amt > 0 && sellWay != SellWay.退款 && BizCommon.GetPosPayWayIsUse("203"))
                {
                    btnRetuPay();
                    return;
                }
                #endregion

                #region 储值卡支付
                if (vipInfo != null && vipInfo.chg_amt > 0 && sellWay != SellWay.退款 && BizCommon.GetPosPayWayIsUse("201"))
                {
                    btnChangePay();
                    return;
                }
                #endregion

                #region 甪途卡支付
                // The spare card qualifies when its balance is above least_amt, or on any refund
                // whatever the balance.
                if ((vipInfo != null && vipInfo.is_spare == "1" && ((vipInfo.spare_amt - vipInfo.least_amt > 0) || sellWay == SellWay.退款) && BizCommon.GetPosPayWayIsUse("200")))
                {
                    this.bntVipPay_Click(sender, e);
                    return;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are only logged. The dialog stays open for manual payment.
                Log.WriteLog(this.GetType(), ex);
            }
        }

        #endregion

        #region 根据按钮名称来显示相应的支付金额文本框，并调用相应的支付函数

        private void PayTypeALLPay(object sender, EventArgs e)
        {
            try
            {
                // The sender's name can be a pay way code or a button name. Both map to the same
                // handler.
                this.payName = ((Control)sender).Name;
                switch (this.payName)
                {
                    case "400":
                    case "btnZhifb":
                        btnZhifb_Click(sender, e); break;
                    case "500":
                    case "btnWeiXin":
                        btnWeiXin_Click(sender, e); break;
                    case "502":
                    case "btnBWPay":
                        btnBWPay_Click(sender, e); break;
                    case "200":
                    case "bntVipPay":
                        bntVipPay_Click(sender, e); break;
                    case "300":
                    case "btnBank":
                        btnBank_Click(sender, e); break;
                    case "102":
                    case "btnvipDebt":
                        btnvipDebt_Click(sender, e); break;
                    default:
                        MessageBoxEx.Show("暂不支持此支付方式"); break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex.Message);
            }

        }

        #endregion
        
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.StopScanerHook();

                // The rounding display is reset before closing.
                this.ShowMLAmt("0.00");

                // If a whole-order discount was applied, it is reverted and logged. Otherwise the
                // items are reapplied with no discount at rate 1.
                if (this.disType != DisType.None) //回退折扣操作
                {
                    OnItemDiscount(DisType.CancelDis, this.disrebate);
                    BizLog.AddLog(new pos_log() { oper_type = ((int)LogType.Item_Discount).ToStringEx(), sheet_no = this.SheetNo, oper_txt = "取消整单折扣" });
                }
                else
                {
                    OnItemDiscount(DisType.None, 1);
                }

                // The token list is cleared before the cancelled result is returned.
                this.tokenList = null;
                BizLog.AddLog(new pos_log() { oper_type = ((int)LogType.Pay_Cancel).ToStringEx(), sheet_no = this.SheetNo, oper_txt = "取消结算" });

                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                // If anything fails while cancelling, the message is shown on the form and the
                // dialog stays open.
                lblMsg.Text = ex.Message;
                Log.WriteLog(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on explicit disposal, not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
