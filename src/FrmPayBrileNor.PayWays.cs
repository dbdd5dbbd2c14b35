/*
 * Runs the payment form's per-tender actions, its whole-order discount toggle, its keyboard and
 * amount entry, and the member credit check. Most tender handlers clear isListen, take the amount
 * from lblDais or fall back to payable, and open a dialog with a payWay code. On OK they set
 * tmpPayable and payId or cardNo, call Pay(false), then reset payWay to "100" and clear the ids.
 * On cancel or exception they reset payWay to "100" and set isListen back to true themselves. The
 * discount logic rewrites SaleDetail, payable and the rounding amounts that the payment handlers
 * later read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MILELOR.Utility;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.BLL;
namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmPayBrileNor : FrmBase
    {
        #region 整单折扣
        /// <summary>
        /// 整单折扣/取消整单折扣
        /// </summary>
        private void btnDiscount_Click(object sender, EventArgs e)
        {
            // The finally block sets isListen back to true on every exit from this method,
            // including the early returns before and after the authorization checks.
            try
            {
                // A discount change is refused once any row exists in dgvPayDetail, so payable is
                // not recalculated after part of it has been paid.
                if (dgvPayDetail.Rows.Count > 0)
                {
                    MessageBoxEx.Show("已经部分支付，不允许再操作折扣", "", false);
                    return;
                }
                isListen = false;
                decimal discountPrice = 0;//输入的净价
                #region 取消折扣
                // The "A7" check here gates both cancelling and applying a discount, and a denial
                // returns without a message. A second check with the rate comes later, once the
                // rate is known.
                bool isAuthorized = AuthOper.Authorized("A7");
                if (!isAuthorized)
                {
                    return;
                }
                // With a discount already in place the button acts as a toggle. Yes cancels the
                // discount and returns, and No returns with nothing changed, so a new discount is
                // never stacked on an existing one.
                if (disType != DisType.None)
                {
                    if (MessageBoxEx.Show(this, "已经整单折扣，是否取消整单折扣价格？", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Cancelling clears manual rounding and sets the rate back to 1.
                        // OnItemDiscount with CancelDis then recomputes the detail lines and the
                        // payable total.
                        mlAmt = 0;//手动抹零设置为0
                        disType = DisType.None;
                        disrebate = 1;
                        this.pnlDis.Visible = false;
                        DiscountItemInfo disItemInfo = OnItemDiscount(DisType.CancelDis, disrebate);

                        SaleDetail = disItemInfo.details;
                        payable = disItemInfo.disPay;
                        //不管折扣如何抹零都要计算
                        string isMoneyRudPriceAmt = BizSystem.GetValue("IsMoneyRudPriceAmt", false);
                        // Rounding runs only when setting IsMoneyRudPriceAmt is "3". payable
                        // becomes BizPrice.GetPosdecimal(payable) and roundAmt keeps the
                        // difference. For example, if it returned 10.30 for 10.37, roundAmt would
                        // be 0.07 and payable 10.30.
                        if (isMoneyRudPriceAmt == "3")
                        {
                            decimal rudPay = BizPrice.GetPosdecimal(payable);
                            this.roundAmt = payable - rudPay;
                            payable = rudPay;
                        }
                        // The label shows automatic plus manual rounding, while the customer
                        // display gets only roundAmt.
                        lblRoundAmt.Text = UtilityHandler.TryMath(roundAmt + mlAmt);
                        //显示抹零金额到客户端界面
                        this.ShowMLAmt(UtilityHandler.ToStringEx(roundAmt));
                        uTotalAmt.sale_amt = txtPay.Text = uPayAmt.sale_amt = UtilityHandler.ToStrForMat(payable, "0.00");
                        // Clearing lblDais makes each payment handler fall back to payable,
                        // because they use lblDais only when it parses above zero.
                        lblDais.Text = "0.00";
                        BizLog.AddLog(new pos_log
                        {
                            oper_type = ((int)LogType.Item_Discount).ToStringEx(),
                            sheet_no = SheetNo,
                            oper_txt = string.Format("取消整单折扣，应付金额：{0}", this.uTotalAmt.sale_amt)
                        });
                        // The video message is centred to width 40 and sent with first argument
                        // "2", the same as in the apply path.
                        if (SysPara.Instance.setupVideoSet.IsVideo)
                        {
                            DJVideo pvideo = new DJVideo();
                            string str = "取消整单折扣";
                            str = pvideo.PaddingCenter(str, 40);
                            List<string> tVideoList1 = new List<string>();
                            tVideoList1.Add(str);
                            pvideo.SendVideoMsg(UtilityHandler.ToStringEx(2), tVideoList1);
                        }
                        return;
                    }
                    else
                    {
                        return;
                    }
                }
                // Manual rounding and a whole-order discount exclude each other: a nonzero mlAmt
                // blocks a new discount.
                if (this.mlAmt != 0)
                {
                    MessageBoxEx.Show("已经手动抹零，不允许再折扣", "", false);
                    return;
                }
                #endregion

                #region 可以整单折扣
                // The dialog receives the current payable. Only DialogResult.Yes applies a
                // discount, and any other result resets disType to None.
                using (FrmDisAllBrileNor fda = new FrmDisAllBrileNor(payable))
                {
                    if (fda.ShowDialog() == DialogResult.Yes)
                    {
                        // payableOld keeps the pre-discount total before any field below is
                        // changed.
                        payableOld = payable;//存储原始的付款金额
                        disType = fda.disType;
                        switch (disType)
                        {
                            case DisType.Discount:
                                // In Discount mode the dialog value is a percentage, so 85 becomes
                                // disrebate 0.85.
                                disrebate = fda.disValue / 100;
                                break;
                            case DisType.Price:
                                // In Price mode the dialog value is the target net total. It is
                                // made positive, then negated for return sales so its sign matches
                                // payable there.
                                discountPrice = Math.Abs(fda.disValue);
                                //小于零的价格表示倒冲(折扣侯) 退货单价格为负数(折扣侯) 强行转换为正数
                                if (sellWay == SellWay.Return)
                                    {
                                        discountPrice=-discountPrice;
                                    }
                                // The rate is derived from the entered price only when disPayable
                                // is nonzero: |(value − |mainPayable| + |disPayable|) /
                                // disPayable|. For example, mainPayable 100, disPayable 80 and
                                // value 90 give 70 / 80 = 0.875. A value below |mainPayable| −
                                // |disPayable| (20 here) is rejected.
                                if (this.disPayable != 0)
                                {
                                    if (fda.disValue - Math.Abs(mainPayable) + Math.Abs(disPayable) >= 0)
                                    {
                                        disrebate = Math.Abs((fda.disValue - Math.Abs(mainPayable) + Math.Abs(this.disPayable)) / this.disPayable);
                                    }
                                    else
                                    {
                                        // On rejection disType is reset before returning, so the
                                        // form does not keep a half-applied discount type.
                                        MessageBoxEx.Show("此订单最大可折扣金额为" + Math.Abs(this.disPayable), "", false);
                                        disType = DisType.None;
                                        return;
                                    }
                                }
                                break;
                        }
                        // The second authorization receives the rate as a percentage (0.875 gives
                        // 87.5). A refusal resets disType while payable and SaleDetail are still
                        // unchanged.
                        if (!AuthOper.Authorized("A7", disrebate * 100))
                        {
                            disType = DisType.None;
                            return;
                        }
                        pnlDis.Visible = true;
                        // OnItemDiscount returns both the recomputed lines and the discounted
                        // total. The lines replace SaleDetail in both modes.
                        DiscountItemInfo disItemInfo = OnItemDiscount(disType, disrebate);
                        SaleDetail = disItemInfo.details;
                        if (disType == DisType.Discount)
                        {
                            // The discount amount is mainPayable minus the discounted total. For
                            // example, 100 − 85 gives disValue 15.
                            disValue = mainPayable - disItemInfo.disPay;
                            discount = disValue;
                            payable = disItemInfo.disPay;
                        }
                        else if (disType == DisType.Price)
                        {
                            // In Price mode payable and the discount are updated only when the
                            // entered price differs from the current payable. When they are equal,
                            // both keep their previous values.
                            if (discountPrice != payable)
                            {
                                disValue = mainPayable - disItemInfo.disPay;
                                discount = disValue;
                                payable = disItemInfo.disPay;
                            }
                        }
                        //不管折扣如何抹零都要计算
                        string isMoneyRudPriceAmt = BizSystem.GetValue("IsMoneyRudPriceAmt", false);
                        if (isMoneyRudPriceAmt == "3")
                        {
                            decimal rudPay = BizPrice.GetPosdecimal(payable);
                            this.roundAmt = payable - rudPay;
                            payable = rudPay;
                        }
                        lblRoundAmt.Text = UtilityHandler.TryMath(roundAmt + mlAmt);
                        //显示抹零金额到客户端界面
                        this.ShowMLAmt(UtilityHandler.ToStringEx(roundAmt));
                        uTotalAmt.sale_amt = txtPay.Text = uPayAmt.sale_amt = UtilityHandler.TryMath(payable);
                        // The absolute value keeps the label positive for return sales, where the
                        // amounts are negative.
                        lblDiscount.Text = UtilityHandler.ToStrForMat(Math.Abs(discount), "0.00");
                        BizLog.AddLog(new pos_log
                        {
                            oper_type = ((int)LogType.Item_Discount).ToStringEx(),
                            sheet_no = SheetNo,
                            oper_txt = string.Format("整单折扣：{0}，应付金额：{1}", this.lblDiscount.Text, this.uTotalAmt.sale_amt)
                        });
                        //视频操作信息
                        if (SysPara.Instance.setupVideoSet.IsVideo)
                        {
                            DJVideo pvideo = new DJVideo();
                            string str = string.Format("整单折扣:{0}", lblDiscount.Text);
                            str = pvideo.PaddingCenter(str, 40);
                            List<string> tVideoList1 = new List<string>();
                            tVideoList1.Add(str);
                            pvideo.SendVideoMsg(UtilityHandler.ToStringEx(2), tVideoList1);
                        }
                    }
                    else
                    {
                        disType = DisType.None;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, and no message reaches the user. isListen is still
                // restored by the finally block.
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
            finally
            {
                isListen = true;
            }
        }
        #endregion

        #region 支付宝支付
        /// <summary>
        /// Alipay tender with code "400". The OK path does not set isListen back itself, while the
        /// cancel and exception paths do.
        /// </summary>
        private void btnZhifb_Click(object sender, EventArgs e)
        {
            try
            {
                isListen = false;
                // The amount is taken from lblDais and falls back to payable when it parses to
                // zero or less. For example, "0.00" with payable 58 gives 58. A still non-positive
                // result is refused, so return sales cannot use this tender.
                decimal amt = UtilityHandler.ToDecimal(lblDais.Text);
                if (amt <= 0) amt = payable;
                if (amt <= 0)
                {
                    MessageBoxEx.Show(this, "支付宝支付，付款金额必须大于零！");
                    isListen = true;
                    return;
                }
                payWay = "400";
                FrmPayScan pay = new FrmPayScan();
                pay.payWay = this.payWay = "400";
                pay.sheetNo = SheetNo;
                // The dialog receives both the whole payable and this tender's share, together
                // with the sale lines.
                pay.Payable = payable;
                pay.payAmt = amt;
                pay.SaleDetail = SaleDetail;
                // The using block disposes the dialog after its payAmt and payId have been read.
                using (pay)
                if (pay.ShowDialog() == DialogResult.OK)
                {
                    // tmpPayable and payId are set immediately before Pay(false) and cleared or
                    // reset right after it, so they apply to that one call only.
                    tmpPayable = pay.payAmt;
                    payId = pay.payId;
                    Pay(false);
                    payWay = "100";
                    payId = string.Empty;
                }
                else
                {
                    payWay = "100";
                    isListen = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one thrown inside Pay(false), resets the tender state and
                // shows a message.
                isListen = true;
                MessageBoxEx.Show("支付宝付款出现异常，转为现金付款！");
                payId = string.Empty;
                payWay = "100";
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }
        #endregion

        #region 微信支付
        /// <summary>
        /// WeChat tender with code "500". Its flow matches the Alipay handler except for the tx_pay
        /// override.
        /// </summary>
        private void btnWeiXin_Click(object sender, EventArgs e)
        {
            try
            {
                isListen = false;
                decimal amt = UtilityHandler.ToDecimal(lblDais.Text);
                if (amt <= 0) amt = payable;
                if (amt <= 0)
                {
                    MessageBoxEx.Show(this, "微信支付，付款金额必须大于零！");
                    isListen = true;
                    return;
                }
                payWay = "500";
                FrmPayScan pay = new FrmPayScan();
                pay.payWay = this.payWay = "500";
                pay.sheetNo = SheetNo;
                pay.Payable = payable;
                pay.payAmt = amt;
                pay.SaleDetail = SaleDetail;
                using (pay)
                if (pay.ShowDialog() == DialogResult.OK)
                {
                    // When system value tx_pay is "1", the payWay that the scan dialog ended with
                    // replaces "500" for the Pay call.
                    if (UtilityHandler.ToStringEx(BizSystem.GetValue("tx_pay", false)) == "1")
                        payWay = pay.payWay;
                    tmpPayable = pay.payAmt;
                    payId = pay.payId;
                    Pay(false);
                    payWay = "100";
                    payId = string.Empty;
                }
                else
                {
                    payWay = "100";
                    isListen = true;
                }
            }
            catch (Exception ex)
            {
                isListen = true;
                MessageBoxEx.Show("微信付款出现异常，转为现金付款！");
                payId = string.Empty;
                payWay = "100";
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }
        #endregion
        /// <summary>
        /// A double-click sets the entered amount back to "0" in both the text box and the amount
        /// control.
        /// </summary>
        private void btnDel_DoubleClick(object sender, EventArgs e)
        {
            txtPay.Text = "0";
            uPayAmt.sale_amt = "0";
        }
        #region 快捷按键
        /// <summary>
        /// 快捷按键
        /// </summary>
        private void FrmPay_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Letter shortcuts act only when their enabling flag or button state allows it.
                // The break after each single-line if runs unconditionally.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        btnCancel_Click(sender, e);
                        break;
                    case Keys.Enter:
                        // Enter with the special amount SysPara.PayCode clears isPayCode and
                        // decrements SysPara.PayCodeCount before the normal pay button logic runs.
                        if (isPayCode && uPayAmt.sale_amt == SysPara.PayCode)
                        {
                            isPayCode = false;
                            --SysPara.PayCodeCount;
                        }
                        if (btnPay.Enabled) btnPay_Click(sender, e); break;
                    case Keys.D:
                        if (btnDiscount.Visible) btnDiscount_Click(sender, e); break;
                    case Keys.A:
                        if (zhifubKey)
                            btnZhifb_Click(sender, e); break;
                    case Keys.W:
                        if (weiXinKey)
                            btnWeiXin_Click(sender, e); break;
                    case Keys.V:
                        if (vipPayKey)
                            bntVipPay_Click(sender, e); break;
                    case Keys.B:
                        if (bankPayKey)
                            btnBank_Click(sender, e); break;
                    case Keys.Y:
                        if (bwPayKwy)
                            btnBWPay_Click(sender, e); break;
                    case Keys.F4:
                        btnML_Click(sender, e); break;
                    case Keys.Q:
                        if (vipQianKey)
                            btnvipDebt_Click(sender, e); break;
                }
                #region 数字键盘快捷键
                // This section runs after the shortcut switch for every key. It covers top-row
                // digits, numpad digits, the numpad decimal key and the period key.
                int keyValue = e.KeyValue;
                if ((keyValue >= (int)Keys.D0 && keyValue <= (int)Keys.D9) || (keyValue >= (int)Keys.NumPad0 && keyValue <= (int)Keys.NumPad9) || keyValue == (int)Keys.Decimal || keyValue == (int)Keys.OemPeriod)
                {
                    #region 数字键盘或者小键盘
                    // Until the first digit is typed isFirst is false, so that digit replaces the
                    // prefilled amount instead of being appended.
                    if (!isFirst)
                    {
                        uPayAmt.sale_amt = txtPay.Text = "";
                    }
                    switch (e.KeyCode)
                    {
                        case Keys.D0:
                        case Keys.NumPad0:
                            enterStr = "0";
                            break;
                        case Keys.D1:
                        case Keys.NumPad1:
                            enterStr = "1";
                            break;
                        case Keys.D2:
                        case Keys.NumPad2:
                            enterStr = "2";
                            break;
                        case Keys.D3:
                        case Keys.NumPad3:
                            enterStr = "3";
                            break;
                        case Keys.D4:
                        case Keys.NumPad4:
                            enterStr = "4";
                            break;
                        case Keys.D5:
                        case Keys.NumPad5:
                            enterStr = "5";
                            break;
                        case Keys.D6:
                        case Keys.NumPad6:
                            enterStr = "6";
                            break;
                        case Keys.D7:
                        case Keys.NumPad7:
                            enterStr = "7";
                            break;
                        case Keys.D8:
                        case Keys.NumPad8:
                            enterStr = "8";
                            break;
                        case Keys.D9:
                        case Keys.NumPad9:
                            enterStr = "9";
                            break;
                        case Keys.OemPeriod:
                        case Keys.Decimal:
                            enterStr = ".";
                            break;
                        default:
                            enterStr = string.Empty;
                            break;
                    }
                    // Entry builds on uPayAmt.sale_amt, and a second "." is ignored.
                    payStr = uPayAmt.sale_amt;
                    //禁止输入多个小数点
                    if (enterStr == "." && payStr.IndexOf(".") > -1) return;
                    // A lone "0" or "-0" is replaced rather than appended to. Typing 5 gives "5",
                    // or "-5" for a return sale.
                    if (payStr == "0" || payStr == "-0")
                    {
                        if (sellWay == SellWay.Return)
                        {
                            uPayAmt.sale_amt = txtPay.Text = "-" + enterStr;
                        }
                        else
                        {
                            uPayAmt.sale_amt = txtPay.Text = enterStr;
                        }
                    }
                    else
                    {
                        //如果为退货单 而且当前支付的金额没有带过来“-”号 则手动添加
                        if (sellWay == SellWay.Return && payStr.IndexOf("-") == -1)
                        {
                            uPayAmt.sale_amt = txtPay.Text = "-" + payStr + enterStr;
                        }
                        else
                        {
                            uPayAmt.sale_amt = txtPay.Text = payStr + enterStr;
                        }
                    }
                    //第一次按下即为true
                    isFirst = true; 
                    #endregion
                }
                else if (keyValue == (int)Keys.Back)
                {
                    // Backspace trims only uPayAmt.sale_amt. txtPay is not updated here.
                    if (uPayAmt.sale_amt.Length > 0) uPayAmt.sale_amt = uPayAmt.sale_amt.Substring(0, uPayAmt.sale_amt.Length - 1);
                }
                else if (keyValue == (int)Keys.Delete)
                {
                    // Delete resets the amount to "-0" for return sales and "0" otherwise,
                    // matching the values the digit logic treats as empty.
                    if (sellWay == SellWay.Return) uPayAmt.sale_amt = "-0";
                    else uPayAmt.sale_amt = "0"; 
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }
        #endregion

        #region 快速付款

        /// <summary>
        /// Each quick button copies the Tag that SetQuickKey stored into both amount displays.
        /// </summary>
        private void panelLine1_Click(object sender, EventArgs e)
        {
            txtPay.Text = uPayAmt.sale_amt = bntex1.Tag.ToString();
        }
        private void panelLine2_Click(object sender, EventArgs e)
        {
            txtPay.Text = uPayAmt.sale_amt = bntex2.Tag.ToString();
        }
        private void panelLine3_Click(object sender, EventArgs e)
        {
            txtPay.Text = uPayAmt.sale_amt = bntex3.Tag.ToString();
        }
        private void panelLine4_Click(object sender, EventArgs e)
        {
            txtPay.Text = uPayAmt.sale_amt = bntex4.Tag.ToString();
        }

        /// <summary>
        /// The first four values from BizPay.GetQuickKeyLst go to bntex1–bntex4 as both label and
        /// Tag, so the list must hold at least four entries.
        /// </summary>
        private void SetQuickKey(decimal payAmt)
        {
            List<decimal> lstPayAmt = BizPay.GetQuickKeyLst(payAmt);
            bntex1.Tag = bntex1.ButtonText = lstPayAmt[0].ToString();
            bntex2.Tag = bntex2.ButtonText = lstPayAmt[1].ToString();
            bntex3.Tag = bntex3.ButtonText = lstPayAmt[2].ToString();
            bntex4.Tag = bntex4.ButtonText = lstPayAmt[3].ToString();
        }
        #endregion

        /// <summary>
        /// VIP支付
        /// </summary>
        private void bntVipPay_Click(object sender, EventArgs e)
        {
            try
            {
                // IsPaid() is checked before isListen is cleared. Unlike the scan tenders, return
                // sales may pass a zero or negative amount.
                if (IsPaid()) return;
                isListen = false;
                decimal amt = UtilityHandler.ToDecimal(lblDais.Text);
                if (amt <= 0) amt = payable;
                if (amt <= 0 && sellWay != SellWay.Return)
                {
                    MessageBoxEx.Show(this, "会员支付，付款金额必须大于零！");
                    isListen = true;
                    return;
                }
                payWay = "200";
                // The member dialog gets the card number and password, the tenders already in the
                // grid, and the member cards already used, so it can see earlier payments on this
                // order.
                FrmPayScan pay = new FrmPayScan(vip_no, vip_pass);
                pay.payWay = this.payWay = "200";
                pay.sheetNo = SheetNo;
                pay.payDetail = GetPayDetails();//获取刚刚的支付详情
                pay.Payable = payable;
                pay.payAmt = amt;
                pay.sellWay = sellWay;
                pay.vipinfo = vipInfo;
                pay.HadPayVipInfo = GetPayVipInfo();
                using (pay)
                if (pay.ShowDialog() == DialogResult.OK)
                {

                    tmpPayable = pay.payAmt;
                    payId = pay.payId;
                    // isSync is cleared and the form forced topmost before Pay(false). cardNo
                    // holds the dialog's vip_no only for that call.
                    isSync = false;
                    if (!this.TopMost) this.TopMost = true;
                    cardNo = pay.vip_no;
                    Pay(false);
                    payWay = "100";
                    cardNo = string.Empty;
                    payId = string.Empty;
                }
                else
                {
                    cardNo = string.Empty;
                    payWay = "100";
                    isListen = true;
                }
            }
            catch (Exception ex)
            {
                isListen = true;
                MessageBoxEx.Show("会员付款出现异常，转为现金付款！");
                cardNo = string.Empty;
                payWay = "100";
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }
        /// <summary>
        /// 已支付列表
        /// </summary>
        private List<PayInfo> GetPayDetails()
        {
            // Builds one PayInfo per grid row from colcard, colpaywayid and colPayAmt. An empty
            // grid gives an empty list.
            List<PayInfo> li = new List<PayInfo>();
            PayInfo pdetail;
            foreach (DataGridViewRow rowx in this.dgvPayDetail.Rows)
            {
                pdetail = new PayInfo();
                pdetail.CardNo = UtilityHandler.ToStringEx(rowx.Cells["colcard"].Value);
                pdetail.PayType = UtilityHandler.ToStringEx(rowx.Cells["colpaywayid"].Value);
                pdetail.Paid = UtilityHandler.ToDecimal(rowx.Cells["colPayAmt"].Value);
                li.Add(pdetail);
            }
            return li;
        }
        /// <summary>
        /// 已支付会员卡号
        /// </summary>
        private List<string> GetPayVipInfo()
        {
            // Collects the card numbers of rows whose colpaywayid is "200", the code
            // bntVipPay_Click uses. Repeated cards are kept.
            List<string> ls = new List<string>();
            foreach (DataGridViewRow rowx in this.dgvPayDetail.Rows)
            {
                if (rowx.Cells["colpaywayid"] != null && UtilityHandler.ToStringEx(rowx.Cells["colpaywayid"].Value) == "200")
                    ls.Add(UtilityHandler.ToStringEx(rowx.Cells["colcard"].Value));
            }
            return ls;
        }

        /// <summary>
        /// 银行付款
        /// </summary>
        private void btnBank_Click(object sender, EventArgs e)
        {
            try
            {
                isListen = false;
                decimal amt = UtilityHandler.ToDecimal(lblDais.Text);
                if (amt <= 0) amt = payable;
                if (amt <= 0 && sellWay != SellWay.Return)
                {
                    MessageBoxEx.Show(this, "银行卡，付款金额必须大于零！");
                    isListen = true;
                    return;
                }
                payWay = "300";
                // Bank tender with code "300". The dialog gets the member number and an empty
                // password, and its payId is stored in cardNo rather than payId.
                FrmPayScan pay = new FrmPayScan(vip_no, "");
                pay.payWay = this.payWay = "300";
                pay.sheetNo = SheetNo;
                pay.Payable = payable;
                pay.payAmt = amt;
                pay.sellWay = sellWay;
                using (pay)
                if (pay.ShowDialog() == DialogResult.OK)
                {
                    tmpPayable = pay.payAmt;
                    cardNo = pay.payId;
                    Pay(false);
                    payWay = "100";
                    cardNo = string.Empty;
                }
                else
                {
                    payWay = "100";
                    isListen = true;
                }
            }
            catch (Exception ex)
            {
                isListen = true;
                MessageBoxEx.Show("银行卡付款出现异常，转为现金付款！");
                cardNo = string.Empty;
                payWay = "100";
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }

        /// <summary>
        /// 显示窗体时全选金额  激活事件
        /// </summary>
        private void FrmPay_Activated(object sender, EventArgs e)
        {
            // Selecting all the text on activation lets the first keystroke replace the shown
            // amount.
            txtPay.Focus();
            txtPay.SelectAll();
        }

        /// <summary>
        /// 付款只能为数字和小数点
        /// </summary>
        private void txtPay_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only ASCII '-' (45), '.' (46), digits 48–57 and backspace (8) pass. A second '.' is
            // blocked, and '-' is accepted only while the box is empty or whitespace, so "12"
            // followed by '-' is rejected.
            int key = e.KeyChar;
            if (!(key == 45 || key == 46 || (key >= 48 && key <= 57) || key == 8))
            {
                e.Handled = true;
            }
            if (key == 46 && txtPay.Text.IndexOf(".") > -1) e.Handled = true;
            if (key == 45 && !string.IsNullOrWhiteSpace(txtPay.Text)) e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 应收金额  已收金额  待收金额  找零
        /// </summary>
        private void AdDisplay(bool isShow, string yinsamt, string yishousamt, string daishou, string zhaol)
        {
            // The four strings are passed in the order due, received, outstanding and change.
            ShowDisplay.SetDisShouKuan(isShow, yinsamt, yishousamt, daishou, zhaol);
        }

        /// <summary>
        /// 显示抹零金额
        /// </summary>
        private void ShowMLAmt(string mlAmt)
        {
            ShowDisplay.ShowMLAmt(mlAmt);
        }

        /// <summary>
        /// 威支付
        /// </summary>
        private void btnBWPay_Click(object sender, EventArgs e)
        {
            // Tender with code "502". It also passes ScanBarcode and the order date operDate to
            // the dialog, but no sale lines, and it needs a positive amount.
            try
            {
                isListen = false;
                decimal amt = UtilityHandler.ToDecimal(lblDais.Text);
                if (amt <= 0) amt = payable;
                if (amt <= 0)
                {
                    MessageBoxEx.Show(this, "威支付，付款金额必须大于零！");
                    isListen = true;
                    return;
                }
                payWay = "502";
                FrmPayScan pay = new FrmPayScan();
                pay.payWay = this.payWay = "502";
                pay.sheetNo = SheetNo;
                pay.Payable = payable;
                pay.payAmt = amt;
                pay.ScanBarcode = ScanBarcode;
                pay.orderDate = operDate; //订单日期传入扫码支付窗体
                using (pay)
                if (pay.ShowDialog() == DialogResult.OK)
                {
                    tmpPayable = pay.payAmt;
                    payId = pay.payId;
                    Pay(false);
                    payWay = "100";
                    payId = string.Empty;
                }
                else
                {
                    payWay = "100";
                    isListen = true;
                }
            }
            catch (Exception ex)
            {
                isListen = true;
                MessageBoxEx.Show("威支付付款出现异常，转为现金付款！");
                payId = string.Empty;
                payWay = "100";
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 会员签帐
        /// </summary>
        private void btnvipDebt_Click(object sender, EventArgs e)
        {
            // Member credit with code "102". VipDebtCertain must succeed first and supplies
            // alDebt, the amount already owed, to the credit dialog.
            try
            {
                isListen = false;
                decimal amt = UtilityHandler.ToDecimal(lblDais.Text);
                if (amt <= 0) amt = payable;
                if (amt <= 0)
                {
                    MessageBoxEx.Show(this, "会员欠款，金额必须大于零！");
                    isListen = true;
                    return;
                }
                decimal alDebt = 0;
                //检查当前会员是否可签账
                if (!VipDebtCertain(out alDebt)) { isListen = true; return; }
                payWay = "102";
                FrmVipDebt pay = new FrmVipDebt(vipInfo);
                pay.orderAmt = amt;
                pay.alDebt = alDebt;
                using (pay)
                if (pay.ShowDialog() == DialogResult.OK)
                {
                    // DebtCount is incremented so VipDebtCertain refuses a second credit on this
                    // order. The credited amount is the dialog's chgAmt, not the amount computed
                    // above.
                    DebtCount++;
                    tmpPayable = pay.chgAmt;
                    cardNo = vipInfo.vip_no;
                    isSync = false;
                    Pay(false);
                    payWay = "100";
                    cardNo = string.Empty;
                }
                else
                {
                    //如果会员，包含启用信誉额，则可显示会员会员付款界面
                    if (vipInfo != null && vipInfo.is_spare == "1" && (vipInfo.spare_amt - vipInfo.least_amt > 0 || sellWay == SellWay.Return))
                    {
                        bntVipPay_Click(null, null);
                    }
                    else
                    {
                        payWay = "100";
                        cardNo = string.Empty;
                    }
                    isListen = true;
                }
            }
            catch (Exception ex)
            {
                isListen = true;
                MessageBoxEx.Show("会员欠款支付出现异常，转为现金付款！");
                cardNo = string.Empty;
                payWay = "100";
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }
        /// <summary>
        /// 会员是否可授信/还没有签帐
        /// </summary>
        private bool VipDebtCertain(out decimal alDebt)
        {
            // The checks run in order: member present, can_credit not "0", credit_amt above zero,
            // no credit yet on this order. Each failure shows a message and returns false with
            // alDebt left at 0.
            bool pRet = false;
            alDebt = 0;
            if (vipInfo == null)
            {
                MessageBoxEx.Show(this, "会员信息为空,不允许会员欠款支付!");
                return pRet;
            }

            //可签账
            if (vipInfo.can_credit == "0")
            {
                MessageBoxEx.Show(this, "当前会员不允许欠款支付!");
                return pRet;
            }
            if (vipInfo.credit_amt <= 0)
            {
                MessageBoxEx.Show(this, "当前会员信誉额度不足，不允许会员欠款支付!");
                return pRet;
            }
            //已签账
            if (DebtCount > 0)
            {
                MessageBoxEx.Show(this, "一个订单不允许多次会员欠款");
                return pRet;
            }
            //查询会员已签账的金额
            BizVipInfo bizVip = new BizVipInfo();
            rp_vipdebtParam vipDebtParam = new rp_vipdebtParam();
            vipDebtParam.softid = UtilityHandler.ToIntEx(SysPara.softid);
            vipDebtParam.vip_no = vipInfo.vip_no;
            // The debt query is keyed by softid and vip_no. On success oResult is parsed into
            // alDebt and true is returned.
            Result re = bizVip.SelectVipDebt(vipDebtParam);
            if (re.bResult)
            {
                alDebt = UtilityHandler.ToDecimal(re.oResult);
                return pRet = true;
            }
            else
            {
                // A failed query shows the service's errMsg and returns false, so no credit dialog
                // opens.
                MessageBoxEx.Show("会员欠款失败:可能服务查询失败", "错误代码" + re.errMsg);
                return pRet;
            }
        }
    }
}
