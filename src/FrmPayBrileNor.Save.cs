/*
 * Saves a finished sale from the payment form, then opens the cash drawer and prints on a
 * background thread. SaveSale checks the sheet, redeems coupons on pay rows and checks the
 * member's point balance for returns. It then builds the master record and pay rows from
 * dgvPayDetail, plus an extra "C" sheet for 换购退货, and saves them through bizSale. Print runs on
 * thdPrint while the FrmWait dialog blocks the UI thread; its finally block calls CloseWait.
 * DoPrint and DoTDPrint read this.result, master, SaleDetail and pays, which SaveSale must have
 * set first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Pay;
using MILELOR.Cloud.POS;
using MILELOR.Utility;
using System.Threading;
using MILELOR.Cloud.POS.ControlEx;
using System.Linq;
using MILELOR.Cloud.POS.Pay.ShopBaby;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmPayBrileNor : FrmBase
    {
        #region 保存销售数据，弹出支付页面...
        /// <summary>
        /// Returns the save outcome: bResult is false with errMsg on a failed check or save. On
        /// success it is the bizSale result, which is also stored in this.result for the print
        /// helpers. Any exception is logged and whatever result holds at that moment is returned.
        /// </summary>
        private Result SaveSale()
        {
            // Cleared first so the print helpers never see a result left over from an earlier
            // sale; it is set again only after the sale has been saved.
            this.result = null;
            Result result = new Result();
            result.bResult = false;
            try
            {
                if (this.TopMost) this.TopMost = false;

                string payWayIsIntegral = "0";

                //整单打折后，将折扣信息进行备注
                if (disrebate != 1)
                {
                    // Every detail line gets ",整单打折" appended when disrebate is not 1, so an empty
                    // memo becomes ",整单打折". A second call on the same details would append it
                    // again.
                    foreach (var item in SaleDetail)
                    {
                        item.sale_memo = item.sale_memo + ",整单打折";
                    }
                }

                // Checked after the memo change but before any coupon is redeemed or anything is
                // saved.
                if (string.IsNullOrWhiteSpace(SheetNo))
                {
                    result.bResult = false;
                    result.errMsg = "销售单号为空，请重新销售此单！";
                    return result;
                }

                //店宝贝卡券核销
                foreach (DataGridViewRow dr in dgvPayDetail.Rows)
                {
                    // Only rows with pay way "104" and a non-empty colcard are sent to
                    // ShopBabyCouponUse, with the sheet number.
                    if (dr.Cells["colpaywayid"].Value.ToStringEx() == "104" && !string.IsNullOrEmpty(dr.Cells["colcard"].Value.ToStringEx()))
                    {
                        string couponNo = dr.Cells["colcard"].Value.ToStringEx();
                        ShopBabyResult couponResult = shopBabyBLL.ShopBabyCouponUse(couponNo, SheetNo);
                        // The return code is compared after ToUpper, so "success" also passes. A
                        // failure stops the save, but coupons on earlier rows have already been
                        // sent.
                        if (couponResult.return_code.ToUpper() != "SUCCESS")
                        {
                            result.bResult = false;
                            result.errMsg = "店宝贝卡券核销失败！";
                            return result;
                        }
                    }
                }

                //退货时校验会员积分余额
                if (vipInfo != null && !string.IsNullOrWhiteSpace(VipNo))
                {
                    // Only for returns by a member with is_integral "1". Detail points are summed
                    // and the absolute total is compared with the balance; lines of -30 and -50
                    // give 80, which is refused when the balance is 60.
                    decimal returnIntegral = 0;
                    if (sellWay == SellWay.退货 && vipInfo.is_integral == "1")
                    {
                        foreach (var item in SaleDetail)
                        {
                            returnIntegral += item.vip_integral.ToDecimal();
                        }
                        if (Math.Abs(returnIntegral) > vipInfo.vip_integral.ToDecimal())
                        {
                            result.errMsg = string.Format("\r\n会员积分余额不足，不能退货!\r\n剩余积分{0},本次退货需扣减积分{1}", vipInfo.vip_integral.Value, Math.Abs(returnIntegral));
                            result.bResult = false;
                            return result;
                        }
                    }
                }

                //保存销售数据
                #region 保存销售数据
                master = new pos_master()
                {
                    appr_flag = "0",
                    branch_no = SysPara.StockNo,
                    deal_no = SysPara.DealNo,
                    jh_no = SysPara.Jh,
                    ml_amt = 0,
                    oper_id = SysPara.operId,
                    oper_txt = DateTimeEx.GetNowDate,
                    pay_amt = GetMoney(payable),
                    sheet_no = SheetNo,
                    softid = SysPara.softid.ToStringEx(),
                    vip_no = VipNo,
                    org_amt = GetMoney(payable),
                    oper_date = operDate,
                    sheet_type = sellWay == SellWay.换购退货 ? "11" : ((int)sellWay).ToStringEx(),
                    real_amt = GetMoney(payable),
                    org_sheet = sellWay == SellWay.换购退货 ? "" : OrgSheetNo
                };

                // The memo gets the "按单退货!" prefix only when there is an original sheet and the
                // sale is not a pick-up order.
                if (!string.IsNullOrWhiteSpace(master.org_sheet) && !isPickUpOrder)
                {
                    master.pos_memo = "按单退货!" + ReMark;
                }
                else
                {
                    master.pos_memo = ReMark;
                }

                // pays is rebuilt on every call, one entry per grid row in row order, before the
                // rounding rows are appended.
                pays = new List<pos_pay>();
                pos_pay pay = null;
                decimal paidAmt = 0;
                decimal useIntegralPayAmt = 0;//使用积分商品销售总支付金额
                decimal vipIntegralAmt = 0;//会员积分支付的金额
                // useIntegralPayAmt sums real_amt of the lines that carry positive points, only
                // for a member with is_integral "1"; it is the base for the point split below.
                if (vipInfo != null && !string.IsNullOrWhiteSpace(VipNo) && vipInfo.is_integral == "1")
                {
                    foreach (var item in SaleDetail)
                    {
                        if (item.vip_integral > 0)
                        {
                            useIntegralPayAmt += item.real_amt.ToDecimal();
                        }
                    }
                }

                foreach (DataGridViewRow dr in dgvPayDetail.Rows)
                {
                    // Every grid row becomes one pos_pay; card_no starts as the form's cardNo and
                    // is replaced only for pay ways "200" and "101".
                    paidAmt = dr.Cells["colPayAmt"].Value.ToDecimal();
                    pay = new pos_pay();
                    pay.card_no = cardNo;
                    pay.pay_amt = GetMoney(paidAmt);
                    // A row of type "06" keeps it. A return is always "01". Otherwise a positive
                    // amount gives "01", and zero or a negative amount gives "00".
                    if (dr.Cells["pay_type"].Value.ToStringEx() == "06")
                    {
                        pay.pay_type = "06";
                    }
                    else
                    {
                        if (sellWay == SellWay.退货)
                            pay.pay_type = "01";
                        else
                            pay.pay_type = paidAmt > 0 ? "01" : "00";
                    }
                    pay.pay_way = dr.Cells["colpaywayid"].Value.ToStringEx();
                    pay.sheet_no = SheetNo;
                    pay.sheet_sort = dr.Cells["colFlowId"].Value.ToIntEx();
                    pay.softid = SysPara.softid.ToStringEx();
                    pay.oper_date = operDate;
                    // For pay ways "200" and "101", colcard fills both trade_no and card_no; for
                    // other ways it fills only trade_no.
                    if (pay.pay_way == "200" || pay.pay_way == "101")
                        pay.trade_no = pay.card_no = dr.Cells["colcard"].Value.ToStringEx();
                    else
                        pay.trade_no = dr.Cells["colcard"].Value.ToStringEx();
                    pay.pay_memo = dr.Cells["paymemo"].Value.ToStringEx();
                    // For pay way "200", the pay memo from the grid is also copied into vipin_id.
                    if (pay.pay_way == "200")
                        pay.vipin_id = pay.pay_memo;
                    pays.Add(pay);

                    // Rows whose paywayIsIntegral flag is "0" add to the amount paid with points.
                    payWayIsIntegral = dr.Cells["paywayIsIntegral"].Value.ToStringEx();
                    if (payWayIsIntegral == "0")
                        vipIntegralAmt += pay.pay_amt.ToDecimal();
                }

                //计算商品分摊 20180131
                if (useIntegralPayAmt > 0 && vipIntegralAmt > 0)
                {
                    // Points on each point-bearing line shrink by the paid share. If GetPosdecimal
                    // gives back 200 for a useIntegralPayAmt of 200 and 50 was paid, the
                    // proportion is 0.25, so a line with 40 points keeps 30, rounded to 2 places.
                    var proportion = vipIntegralAmt / BizPrice.GetPosdecimal(useIntegralPayAmt);
                    foreach (var item in SaleDetail)
                    {
                        if (item.vip_integral > 0)
                        {
                            item.vip_integral = Math.Round((item.vip_integral * (1 - proportion)).ToDecimal(), 2);
                        }
                    }
                }

                //计算抹零金额
                decimal roundAmt = GetRoundAmt(SaleDetail);
                //添加自动抹零付款记录
                if (roundAmt != 0 && pays != null && pays.Count > 0)
                {
                    // sheet_sort continues after the highest existing sort: with rows 1 and 2 this
                    // row gets 3, and a manual rounding row after it gets 4.
                    pays.Add(new pos_pay()
                    {
                        card_no = string.Empty,
                        oper_date = operDate,
                        pay_amt = roundAmt,
                        pay_memo = "自动抹零",
                        pay_type = "04",
                        pay_way = "100",
                        sheet_no = SheetNo,
                        sheet_sort = pays.Max(p => p.sheet_sort) + 1,
                        softid = SysPara.softid.ToStringEx(),
                        trade_no = string.Empty
                    });
                }
                //添加手动抹零付款记录
                if (mlAmt != 0 && pays != null && pays.Count > 0)
                {
                    pays.Add(new pos_pay()
                    {
                        card_no = string.Empty,
                        oper_date = operDate,
                        pay_amt = mlAmt,
                        pay_memo = "手动抹零",
                        pay_type = "05",
                        pay_way = "100",
                        sheet_no = SheetNo,
                        sheet_sort = pays.Max(p => p.sheet_sort) + 1,
                        softid = SysPara.softid.ToStringEx(),
                        trade_no = string.Empty
                    });
                }
                // Any row without a pay way stops the save here, before the pick-up order or the
                // sale is written.
                foreach (var item in pays)
                {
                    if (string.IsNullOrWhiteSpace(item.pay_way))
                    {
                        return new Result() { bResult = false, errMsg = "付款方式为空，请重新付款！" };
                    }
                }

                // For pay way "200" an empty trade_no is filled from card_no; when both are empty
                // the save stops with a message asking the user to swipe the member again.
                for (int i = 0; i < pays.Count; i++)
                {
                    if (pays[i].pay_way == "200")
                    {
                        if (string.IsNullOrWhiteSpace(pays[i].trade_no) && !string.IsNullOrWhiteSpace(pays[i].card_no))
                        {
                            pays[i].trade_no = pays[i].card_no;
                        }
                        else if (string.IsNullOrWhiteSpace(pays[i].trade_no) && string.IsNullOrWhiteSpace(pays[i].card_no))
                        {
                            return new Result() { bResult = false, errMsg = "付款类型使用储值卡付款，但是无法获取会员号，请重新刷会员付款！" };
                        }
                    }
                }

                #region 换购数据
                // For 换购退货, a second sheet with a "C" prefix and type "31" is built. Its amounts
                // are always negative: a totalAmt of 35 or -35 gives -35.
                if (sellWay == SellWay.换购退货)
                {
                    cMaster = new pos_master()
                    {
                        appr_flag = "0",
                        branch_no = SysPara.StockNo,
                        deal_no = SysPara.DealNo,
                        jh_no = SysPara.Jh,
                        ml_amt = 0,
                        oper_id = SysPara.operId,
                        oper_txt = DateTimeEx.GetNowDate,
                        pay_amt = -Math.Abs(totalAmt),
                        sheet_no = "C" + SheetNo,
                        softid = SysPara.softid.ToStringEx(),
                        vip_no = string.Empty,
                        org_amt = -Math.Abs(totalAmt),
                        oper_date = operDate,
                        sheet_type = "31",
                        real_amt = -Math.Abs(totalAmt),
                        org_sheet = OrgSheetNo
                    };
                    cMaster.pos_memo = "换购退货!" + ReMark;



                    // The "C" sheet has exactly one pay row, sort 1 on pay way "100", for the same
                    // negative amount.
                    cpays = new List<pos_pay>();
                    pay = new pos_pay();
                    pay.card_no = cardNo;
                    pay.pay_amt = GetMoney(-Math.Abs(totalAmt));
                    pay.pay_type = "01";
                    pay.pay_way = "100";
                    pay.sheet_no = "C" + SheetNo;
                    pay.sheet_sort = 1;
                    pay.softid = SysPara.softid.ToStringEx();
                    pay.oper_date = operDate;
                    pay.pay_memo = "换购退货";
                    cpays.Add(pay);
                }
                #endregion
                #endregion
                #region 保存外卖订单

                // A pick-up order is marked with order_flag "1" and linked to the new sale sheet
                // before the sale is saved. If that update fails, nothing is saved.
                if (isPickUpOrder)
                {
                    pos_masterorderParam paramData = new pos_masterorderParam();
                    paramData.sheet_no = master.org_sheet;
                    paramData.sale_sheet = master.sheet_no;
                    paramData.order_flag = "1";
                    paramData.oper_date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    paramData.softid = master.softid.ToIntEx();
                    result = bizSaleOrder.Update(paramData);
                    if (!result.bResult) return result;
                }
                #endregion

                #region 保存销售单

                // The 农贸 trade saves through AddFarm with poison, and that branch never saves a
                // "C" sheet.
                if (SysPara.Trade == PosTrade.农贸)
                {
                    result = bizSale.AddFarm(master, SaleDetail, pays, poison, isSync);
                }
                else
                {
                    // A failed "C" sheet stops the step before the main sheet is saved.
                    if (cMaster != null && !string.IsNullOrEmpty(cMaster.sheet_no))
                        result = bizSale.Add(cMaster, ChangeDetail, cpays, null, isSync);
                    // A failed "C" sheet save returns before the main sheet is written.
                    if (cMaster != null && !result.bResult) return result;
                    result = bizSale.Add(master, SaleDetail, pays, null, isSync);
                }
                if (!result.bResult) return result;
                #endregion

                // Set only after a successful save; DoPrint and DoTDPrint decide what to do from
                // this field.
                this.result = result;
                //打印
                #region 开钱箱、打印、完成...
                bool isPrint = false;
                string printInfo = string.Empty;
                bool isOpenCash = false;
                bool isPrintBarcode = false;//是否打印标签，目前只针对餐饮

                #region 判读是否需要打开钱箱或者打印标签...
                // The drawer is wanted when any pay row uses pay way "100", or when the setting
                // IsOpenMoneyBox is on.
                bool payMoner = false;
                foreach (DataGridViewRow dr in dgvPayDetail.Rows)
                {
                    string payStr = dr.Cells["colpaywayid"].Value.ToStringEx();
                    if (payStr == "100")
                    {
                        payMoner = true;
                        break;
                    }
                }

                if (!payMoner && SysPara.Instance.setupMoneyBox.IsOpenMoneyBox)
                {
                    payMoner = true;
                }
                #endregion

                // No drawer opening when it hangs on the printer and no printer name is set, when
                // its port is "NONE" and it is not on the printer, or when no drawer is wanted.
                if (string.IsNullOrWhiteSpace(SysPara.Instance.setupPrintSet.PrinterName) && SysPara.Instance.setupMoneyBox.IsConPrinter)
                {
                    isOpenCash = false;
                }
                else if (SysPara.Instance.setupMoneyBox.MoneyBoxPort.ToUpper() == "NONE" && !SysPara.Instance.setupMoneyBox.IsConPrinter)
                {
                    isOpenCash = false;
                }
                else if (!payMoner)//如何支付方式中不包含现金就不打开钱箱
                {
                    isOpenCash = false;
                }
                else
                {
                    isOpenCash = true;
                    printInfo = "打开钱箱";
                }

                // Receipt printing needs both a printer name and IsPrint.
                if (string.IsNullOrWhiteSpace(SysPara.Instance.setupPrintSet.PrinterName))
                {
                    isPrint = false;
                }
                else if (!SysPara.Instance.setupPrintSet.IsPrint)
                {
                    isPrint = false;
                }
                else
                {
                    isPrint = true;
                    printInfo = "打印小票";
                }

                // Label printing needs IsLabelPrint plus a non-empty mould and printer name.
                isPrintBarcode = SysPara.Instance.setupFoodSet.IsLabelPrint;
                if (string.IsNullOrWhiteSpace(SysPara.Instance.setupFoodSet.LabePrintMold) || string.IsNullOrWhiteSpace(SysPara.Instance.setupFoodSet.LabePrintName))
                    isPrintBarcode = false;
                // printInfo keeps the last task that applies, so with drawer, receipt and label
                // all on the wait text names the label.
                if (isPrintBarcode)
                {
                    printInfo = "打印标签";
                }

                // With nothing to print or open, the method returns at once and no wait form or
                // thread is created.
                if (!isPrint && !isOpenCash && !isPrintBarcode) return result;

                // frmwait is created before the thread starts so that CloseWait in Print's finally
                // block always has the form to close.
                finish = false;
                frmwait = new FrmWait("正在" + printInfo + "...");

                #region 打印线程
                thdPrint = new Thread(() => Print(isPrint, isOpenCash, isPrintBarcode));
                thdPrint.IsBackground = true;
                thdPrint.Start();
                // ShowDialog blocks the UI thread until the print thread closes the form through
                // CloseWait.
                frmwait.ShowDialog();
                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
            return result;
        }

        /// <summary>
        /// Runs on the print thread in a fixed order: drawer, receipt printers, then labels. Its
        /// finally block sets finish and closes the wait form even after an exception, which keeps
        /// ShowDialog in SaveSale from hanging.
        /// </summary>
        private void Print(bool isPrint, bool isOpenCash, bool isPrintLabe)
        {
            string msg = string.Empty;
            try
            {
                if (isOpenCash)
                    DoOpenCashbox();
                if (isPrint)
                {
                    // The normal receipt needs a printer name and IsNormalPrint; it is checked
                    // separately from the second printer below.
                    bool isNormalPrint = false;
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.setupPrintSet.PrinterName))
                        isNormalPrint = false;
                    else if (!SysPara.Instance.setupPrintSet.IsNormalPrint)
                        isNormalPrint = false;
                    else
                    {
                        isNormalPrint = true;
                    }
                    if (isNormalPrint)
                    {
                        DoPrint();
                    }

                    // The second printer needs TDPrintName and IsTDPrint; either printer, both or
                    // neither may print.
                    bool isTDPrint = false;
                    if (string.IsNullOrWhiteSpace(SysPara.Instance.setupPrintSet.TDPrintName))
                        isTDPrint = false;
                    else if (!SysPara.Instance.setupPrintSet.IsTDPrint)
                        isTDPrint = false;
                    else
                    {
                        isTDPrint = true;
                    }
                    if (isTDPrint)
                    {
                        DoTDPrint();
                    }
                }
                if (isPrintLabe)
                {
                    // A label failure is reported with the message from BizPrintBarcode and does
                    // not stop the finally block.
                    if (!BizPrintBarcode.Print(SaleDetail, null, ref msg))
                    {
                        MessageBoxEx.Show(this, "打印标签失败，失败原因：" + msg);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
            finally
            {
                finish = true;
                this.CloseWait(frmwait);
            }

        }
        /// <summary>
        /// Prints the normal receipt from master, SaleDetail, pays and vipInfo. Label updates go
        /// through BeginInvoke because this runs on the print thread.
        /// </summary>
        private void DoPrint()
        {
            try
            {
                string msg = string.Empty;
                if (this.result.bResult)
                {
                    this.BeginInvoke(new ThreadStart(delegate { lblMsg.Text = "保存数据成功"; }));
                    bool bresult = false;
                    // zhaol is set on bizSale before PrintData is called.
                    bizSale.zhaol = zhaol;
                    if (img != null)
                    {
                        bresult = bizSale.PrintData(master, SaleDetail, pays, vipInfo, img, null, ref msg, PrintType.Normal, null, ChangeDetail, totalAmt);
                    }
                    else
                    {
                        bresult = bizSale.PrintData(master, SaleDetail, pays, vipInfo, null, null, ref msg, PrintType.Normal, null, ChangeDetail, totalAmt);
                    }
                    // An error box appears only when PrintData fails and also returns a message.
                    if (!bresult)
                    {
                        if (!string.IsNullOrWhiteSpace(msg))
                            MessageBoxEx.Show(this, "打印出错，错误原因：" + msg);
                    }
                }
                else
                {
                    // When this.result is not successful, nothing is printed; the error is logged
                    // against the sheet and shown on lblMsg.
                    BizLog.AddLog(new pos_log
                    {
                        oper_type = ((int)PosLogType.打印).ToStringEx(),
                        sheet_no = master.sheet_no,
                        oper_txt = this.result.errMsg
                    });
                    this.BeginInvoke(new ThreadStart(delegate { lblMsg.Text = string.Format("销售信息保存失败，失败原因为：{0}", this.result.errMsg); }));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }


        /// <summary>
        /// Prints the second-printer receipt TDPrintNum times, with the same success and failure
        /// handling as DoPrint.
        /// </summary>
        private void DoTDPrint()
        {
            try
            {
                BizPrintTD print = new BizPrintTD();
                string msg = string.Empty;
                if (this.result.bResult)
                {
                    this.BeginInvoke(new ThreadStart(delegate { lblMsg.Text = "保存数据成功"; }));
                    bool bresult = false;
                    // A count of zero or less is changed to 1 in the shared settings object
                    // itself, so the change stays for later sales.
                    if (!(SysPara.Instance.setupPrintSet.TDPrintNum > 0))
                        SysPara.Instance.setupPrintSet.TDPrintNum = 1;
                    // bresult keeps only the outcome of the last copy.
                    for (int i = 0; i < SysPara.Instance.setupPrintSet.TDPrintNum; i++)
                        bresult = print.TDPrintData(master, SaleDetail, pays, vipInfo, ref msg);
                    if (!bresult)
                    {
                        if (!string.IsNullOrWhiteSpace(msg))
                            MessageBoxEx.Show(this, "打印出错，错误原因：" + msg);
                    }
                }
                else
                {
                    BizLog.AddLog(new pos_log
                    {
                        oper_type = ((int)PosLogType.打印).ToStringEx(),
                        sheet_no = master.sheet_no,
                        oper_txt = this.result.errMsg
                    });
                    this.BeginInvoke(new ThreadStart(delegate { lblMsg.Text = string.Format("销售信息保存失败，失败原因为：{0}", this.result.errMsg); }));
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }

        /// <summary>
        /// Opens the drawer and logs the result. A failure without a message is neither shown nor
        /// logged.
        /// </summary>
        private void DoOpenCashbox()
        {
            string message = string.Empty;
            try
            {
                if (!Cashbox.Open(ref message))
                {

                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        MessageBoxEx.Show(this, "无法打开钱箱，错误信息:" + message);
                        //记录日志
                        BizLog.AddLog(new pos_log
                        {
                            oper_type = ((int)PosLogType.打开钱箱).ToStringEx(),
                            oper_txt = "无法打开钱箱，错误信息:" + message
                        });
                        return;
                    }
                }
                else
                {

                    //记录日志
                    BizLog.AddLog(new pos_log
                    {
                        oper_type = ((int)PosLogType.打开钱箱).ToStringEx(),
                        oper_txt = "打开钱箱成功"
                    });
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmPayBrileNor), ex);
            }
        }

        /// <summary>
        /// Closes the wait form on the UI thread through BeginInvoke. Any exception from the call
        /// is caught and dropped.
        /// </summary>
        public void CloseWait(MILELOR.Cloud.POS.ControlEx.FrmWait frmwait)
        {
            try
            {
                this.BeginInvoke(new ThreadStart(delegate
                {
                    if (frmwait != null)
                    {
                        frmwait.StopLoading();
                        frmwait.CloseForm();
                        frmwait.Dispose();
                    }
                }));

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the amount unchanged, so master and pay amounts equal the values passed in.
        /// </summary>
        private decimal? GetMoney(decimal? money)
        {
            return money;
        }
        #endregion
    }
}
