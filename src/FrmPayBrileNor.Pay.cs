/*
 * Records one payment at a time on the pay form's detail grid and closes the form with OK once the
 * amount due is covered and the sale is saved. Pay takes the pending payment from form fields set
 * before the call (payWay, tmpPayable, cardNo, payId, paytype). It adds to the running paid total,
 * refreshes the received, outstanding and change labels and the customer display, and calls
 * SaveSale when done. IsPaid decides "done", with a negative payable marking a refund so the
 * comparison flips. OnItemDiscount hands discount recalculation to the ItemDiscount handler when
 * one is attached, and falls back to the current payable and lines otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmPayBrileNor : FrmBase
    {
        /// <summary>
        /// 记一笔付款（payWay、tmpPayable、cardNo、payId、paytype），刷新已收/待收/找零；付清后保存并以 OK 关闭。
        /// isMl：手动抹零，tmpPayable 为新的抹零金额（payable 已由调用方扣减），不记付款行。
        /// 付清后保存失败时再按付款只重试保存，不再记行。
        /// </summary>
        private void Pay(bool isMl)
        {
            isListen = true;
            if (isMl)
                mlAmt = tmpPayable;
            else if (!IsPaid() && (tmpPayable != 0 || payable == 0))
            {
                DataRow way = BizPay.GetPayWay(payWay);
                // 超出待收的部分为找零，付款行只记应收的部分
                decimal over = paid + tmpPayable - payable;
                // For example, with payable 100, paid 80 and tmpPayable 50, over is 30, so booked
                // is 20 and payAmt is 50. For a refund with payable -100, paid 0 and tmpPayable
                // -120, over is -20 and booked is -100.
                decimal booked = (payable >= 0 ? over > 0 : over < 0) ? tmpPayable - over : tmpPayable;
                DataGridViewCellCollection cells = dgvPayDetail.Rows[dgvPayDetail.Rows.Add()].Cells;
                cells["colFlowId"].Value = iFlow++;
                cells["pay_type"].Value = paytype;
                cells["colpaywayname"].Value = way == null ? payWay : way["pay_name"].ToStringEx();
                cells["colPayAmt"].Value = booked;
                cells["payAmt"].Value = tmpPayable;
                cells["colcard"].Value = string.IsNullOrEmpty(cardNo) ? payId : cardNo;
                cells["colpaywayid"].Value = payWay;
                cells["paymemo"].Value = payId;
                cells["paywayIsIntegral"].Value = way == null ? "1" : way["is_integral"].ToStringEx();
                // paid grows by the full tendered amount, not by booked, so the change below comes
                // out of paid.
                paid += tmpPayable;
            }
            bool done = IsPaid();
            // Continuing the example, paid 130 against payable 100 gives change 30; change stays 0
            // until the sale is covered.
            zhaol = done ? paid - payable : 0;
            lblYiShou.Text = paid.TryMath();
            lblDais.Text = (done ? 0 : payable - paid).TryMath();
            lblZhaol.Text = zhaol.TryMath();
            // The pay box is preloaded with the outstanding text, and uPayAmt.sale_amt is given
            // the same string.
            txtPay.Text = uPayAmt.sale_amt = lblDais.Text;
            isFirst = false;
            AdDisplay(true, uTotalAmt.sale_amt, lblYiShou.Text, lblDais.Text, lblZhaol.Text);
            if (!done) return;
            Result r = SaveSale();
            if (r.bResult)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On failure the form stays open with its rows and paid total kept, so a later Pay
                // call goes straight to the save again.
                lblMsg.Text = r.errMsg;
                MessageBoxEx.Show(this, "保存销售单失败：" + r.errMsg);
            }
        }

        /// <summary>
        /// 已有付款且已收够应收（退款时为负数）
        /// </summary>
        private bool IsPaid()
        {
            // A zero payable with no rows yet is not treated as paid, so the first Pay call can
            // still record a row.
            return dgvPayDetail.Rows.Count > 0 && (payable >= 0 ? paid >= payable : paid <= payable);
        }

        /// <summary>
        /// 通知销售界面按折扣重算商品行，返回新的应付与商品行
        /// </summary>
        private DiscountItemInfo OnItemDiscount(DisType disType, decimal disrebate)
        {
            if (ItemDiscount != null)
                return ItemDiscount(disType, disrebate);
            return new DiscountItemInfo { disPay = mainPayable, details = SaleDetail };
        }

        /// <summary>
        /// 自动抹零金额：IsMoneyRudPriceAmt 为 3 时，商品行合计去掉分的部分
        /// </summary>
        private decimal GetRoundAmt(List<pos_detail> details)
        {
            if (BizSystem.GetValue("IsMoneyRudPriceAmt", false) != "3") return 0;
            decimal total = details.Sum(d => d.sale_amt);
            return total - BizPrice.GetPosdecimal(total);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnClose_Click(sender, e);
        }

        /// <summary>
        /// 屏幕数字键：按 Tag 中的键，与键盘输入相同
        /// </summary>
        private void btnNum_Click(object sender, EventArgs e)
        {
            // Tag must box a Keys value or its underlying int. A null Tag throws on the unbox.
            FrmPay_KeyDown(sender, new KeyEventArgs((Keys)((Control)sender).Tag));
        }
    }
}
