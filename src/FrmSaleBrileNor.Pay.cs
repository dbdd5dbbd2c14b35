/*
 * Runs checkout for the sale screen. NewPay copies the cart into payLines, keeps each line's
 * starting price and amount in payOrg, and builds payDetails for the pay window. The pay window
 * calls RePrice through its ItemDiscount event whenever the whole-order discount changes. RePrice
 * always starts from the payOrg snapshot, so repeated discounts do not compound. Checkout clears
 * the cart only when the pay window closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 销售界面的结算：打开结算窗体，按整单折扣重算商品行，结算成功后清空购物车
    /// </summary>
    public partial class FrmSaleBrileNor
    {
        /// <summary>
        /// payLines, payDetails and payOrg are index-aligned: entry i in each describes the same
        /// cart line. NewPay rebuilds all three together.
        /// </summary>
        List<UserItem> payLines;
        List<pos_detail> payDetails;
        List<decimal[]> payOrg;

        /// <summary>
        /// 结算（F12）
        /// </summary>
        public void Checkout()
        {
            if (listUserItem.Count == 0) return;
            using (FrmPayBrileNor frm = NewPay())
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    lblLast.Text = string.Format("上单 {0} 应收:{1:0.00} 找零:{2:0.00}", frm.SheetNo, frm.payable, frm.zhaol);
                    ClearCart();
                }
                // ShowTotal runs whether or not payment completed, so the labels match the cart
                // lines as the pay window left them.
                ShowTotal();
            }
        }

        /// <summary>
        /// 结算窗体：应收、商品行、新单号、会员
        /// </summary>
        public FrmPayBrileNor NewPay()
        {
            // ToList copies the list but not the line controls, so price changes made later
            // through payLines also show in the cart itself.
            payLines = listUserItem.ToList();
            payOrg = payLines.Select(u => new[] { u.sale_prc, u.sale_amt }).ToList();
            // vip_integral is set to each line's amount only for a member whose is_integral is
            // "1"; otherwise it is 0.
            bool integral = vipInfo != null && vipInfo.is_integral == "1";
            payDetails = payLines.Select(u => new pos_detail
            {
                item_id = u.itemInfo.item_id,
                item_barcode = u.itemInfo.item_barcode,
                item_name = u.itemInfo.item_name,
                item_qty = u.item_qty,
                org_prc = u.sale_prc,
                sale_prc = u.sale_prc,
                sale_amt = u.sale_amt,
                real_amt = u.sale_amt,
                vip_integral = integral ? u.sale_amt : 0,
                sale_memo = ""
            }).ToList();
            // payable is the undiscounted total, and disPayable is the part of it on lines that
            // CanDiscount accepts.
            var frm = new FrmPayBrileNor(sellWay, vipInfo)
            {
                payable = payLines.Sum(u => u.sale_amt),
                disPayable = payLines.Where(CanDiscount).Sum(u => u.sale_amt),
                SaleDetail = payDetails,
                SheetNo = BizSale.GetSheetNo(),
                VipNo = vipInfo == null ? null : vipInfo.vip_no
            };
            SetOrder(frm);
            frm.ItemDiscount += RePrice;
            return frm;
        }

        /// <summary>
        /// Every zk_flag other than "0", including null, marks a line as discountable.
        /// </summary>
        static bool CanDiscount(UserItem u)
        {
            return u.itemInfo.zk_flag != "0";
        }

        /// <summary>
        /// 整单折扣：可折扣的行按 rebate 重算（尾差记在最后一行）；取消折扣时回到原价
        /// </summary>
        FrmPayBrileNor.DiscountItemInfo RePrice(DisType disType, decimal rebate)
        {
            // Only Discount and Price apply the rebate; any other DisType puts every line back to
            // its payOrg values.
            bool dis = disType == DisType.Discount || disType == DisType.Price;
            decimal orgDis = 0, newDis = 0;
            int last = -1;
            for (int i = 0; i < payLines.Count; i++)
            {
                UserItem u = payLines[i];
                bool on = dis && CanDiscount(u);
                // Price and amount are each scaled from the originals and rounded to cents
                // separately.
                u.sale_prc = on ? Math.Round(payOrg[i][0] * rebate, 2) : payOrg[i][0];
                u.sale_amt = on ? Math.Round(payOrg[i][1] * rebate, 2) : payOrg[i][1];
                if (on) { orgDis += payOrg[i][1]; newDis += u.sale_amt; last = i; }
            }
            // Rounding each line can drift from rounding the discounted total once, so the
            // difference goes onto the last discountable line. Example with rebate 0.5 and three
            // lines of 0.05: each line rounds 0.025 to 0.02 (round half to even), so newDis is
            // 0.06. The total 0.075 rounds to 0.08, so the last line becomes 0.04.
            if (last >= 0) payLines[last].sale_amt += Math.Round(orgDis * rebate, 2) - newDis;
            for (int i = 0; i < payLines.Count; i++)
            {
                payDetails[i].sale_prc = payLines[i].sale_prc;
                payDetails[i].sale_amt = payLines[i].sale_amt;
                payDetails[i].real_amt = payLines[i].sale_amt;
                // Lines whose vip_integral started at 0 stay at 0; only lines that already had a
                // value follow the new amount.
                if (payDetails[i].vip_integral != 0) payDetails[i].vip_integral = payLines[i].sale_amt;
            }
            ShowTotal();
            // disPay equals the undiscounted lines plus the discounted total rounded once, because
            // the remainder adjustment above cancels the per-line drift.
            return new FrmPayBrileNor.DiscountItemInfo { disPay = payLines.Sum(u => u.sale_amt), details = payDetails };
        }

        private void btnPay_Click(object sender, EventArgs e) { Checkout(); }
    }
}
