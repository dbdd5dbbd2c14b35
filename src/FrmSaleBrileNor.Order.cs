/*
 * Starts a sale from an existing document whose number, or a payment code, is typed into the
 * barcode box first. A local sale sheet can be refunded or exchanged, and a cloud order can be
 * picked up. Under the Y key (微付), a payment code goes straight to checkout. The fields hold this
 * context until SetOrder copies it onto the pay form, and ClearOrder resets it. AddOrderKeys adds
 * one button per orderKeys entry, and each button calls OrderKey with its key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 销售界面：按单退货、换购、提货单（云端订单）、已扫付款码的微付付款。单号或付款码先录入条码框，再按键（Ctrl+字母）或按钮
    /// </summary>
    public partial class FrmSaleBrileNor
    {
        /// <summary>
        /// These entries set which keys OrderKey accepts and give the button labels, for example
        /// "按单退货(^T)".
        /// </summary>
        static readonly Dictionary<Keys, string> orderKeys = new Dictionary<Keys, string>
        {
            { Keys.T, "按单退货" }, { Keys.H, "换购" }, { Keys.O, "提货单" }, { Keys.Y, "微付" }
        };
        /// <summary>原销售单（按单退货、换购）或订单号（提货）</summary>
        string orgSheetNo;
        bool isPickUpOrder;
        List<pos_pay> posPay;
        List<pos_detail> changeDetail;
        decimal totalAmt;
        string scanBarcode;

        void AddOrderKeys()
        {
            foreach (Keys k in orderKeys.Keys)
            {
                var b = new Button { Size = btnPay.Size, Text = orderKeys[k] + "(^" + k + ")" };
                // The foreach variable is captured per iteration, so each button passes its own
                // key.
                b.Click += (s, e) => OrderKey(k);
                flpKeys.Controls.Add(b);
            }
        }

        /// <summary>
        /// 条码框中的单号或付款码交给键 k 的功能；k 不是这些键时返回 false
        /// </summary>
        public bool OrderKey(Keys k)
        {
            if (!orderKeys.ContainsKey(k)) return false;
            string no = txtBarcode.Text.Trim();
            // The box is cleared before dispatch, so it ends up empty even when the input is empty
            // or the action fails.
            txtBarcode.Clear();
            if (no == "")
                MessageBoxEx.Show(this, "请先在条码框录入单号或付款码");
            else if (k == Keys.T)
                RefundBySheet(no);
            else if (k == Keys.H)
                Exchange(no);
            else if (k == Keys.O)
                PickUpOrder(no);
            else
            {
                // scanBarcode is set only for the length of Checkout, so SetOrder passes it on
                // only on this path.
                scanBarcode = no;
                Checkout();
                scanBarcode = null;
            }
            // Returns true whenever the key is one of the order keys, even if nothing was done.
            return true;
        }

        /// <summary>
        /// 按单退货：原单的商品行以原价退（原单的会员一并带上）
        /// </summary>
        public bool RefundBySheet(string sheetNo)
        {
            if (OrgSheet(sheetNo, out List<pos_detail> lines) == null) return false;
            sellWay = SellWay.Return;
            if (!AddLines(lines)) return false;
            // orgSheetNo is set only after every line has been added.
            orgSheetNo = sheetNo;
            ShowTotal();
            return true;
        }

        /// <summary>
        /// 换购：原单的商品行退回（换购退货单 C+单号），原单金额抵新购的商品
        /// </summary>
        public bool Exchange(string sheetNo)
        {
            pos_master m = OrgSheet(sheetNo, out List<pos_detail> lines);
            if (m == null) return false;
            sellWay = SellWay.Exchange;
            foreach (pos_detail d in lines)
            {
                // Returned lines are negated but are not put into the cart. For example, qty 2 and
                // amount 30 become -2 and -30, and they are held in changeDetail for the pay form.
                d.item_qty = -d.item_qty;
                d.sale_amt = -d.sale_amt;
                d.real_amt = -d.real_amt;
                d.vip_integral = -d.vip_integral;
            }
            changeDetail = lines;
            // A null pay_amt counts as 0.
            totalAmt = m.pay_amt ?? 0;
            orgSheetNo = sheetNo;
            ShowTotal();
            return true;
        }

        /// <summary>
        /// 提货：云端订单的商品行进购物车，订单已付的款（含店宝贝卡券）结算时先记上
        /// </summary>
        public bool PickUpOrder(string orderNo)
        {
            pos_saleorder order = new BizSaleOrder().Get(orderNo, out string msg);
            if (order == null)
            {
                MessageBoxEx.Show(this, "提货单:" + msg);
                return false;
            }
            // The cart is cleared first and the order's member is looked up, all before any lines
            // are added.
            ClearCart();
            if (!string.IsNullOrEmpty(order.vip_no)) FindVip(order.vip_no);
            if (!AddLines(order.details)) return false;
            // The order's payments are only stored here; SetOrder hands them to the pay form.
            posPay = order.pays;
            isPickUpOrder = true;
            orgSheetNo = orderNo;
            ShowTotal();
            return true;
        }

        /// <summary>
        /// 本机的原销售单：清空购物车，带上原单的会员；没有时提示并返回 null
        /// </summary>
        pos_master OrgSheet(string sheetNo, out List<pos_detail> lines)
        {
            pos_master m = BizSale.GetSaleSheet(sheetNo, out lines);
            if (m == null)
            {
                MessageBoxEx.Show(this, "原销售单不存在:" + sheetNo);
                return null;
            }
            // The cart is cleared only when the sheet exists, so a wrong number leaves the current
            // cart untouched.
            ClearCart();
            if (!string.IsNullOrEmpty(m.vip_no)) FindVip(m.vip_no);
            return m;
        }

        /// <summary>
        /// 各行按原价、原数量进购物车；有一行不成时清空购物车
        /// </summary>
        bool AddLines(List<pos_detail> lines)
        {
            foreach (pos_detail d in lines)
            {
                bi_item item = new BizItemInfo().GetItemInfo(d.item_id.ToString());
                if (item == null) MessageBoxEx.Show(this, "商品不存在:" + d.item_barcode);
                // A missing item or any failed line clears the cart, dropping the lines already
                // added. Quantity is passed as its absolute value, so -2 goes in as 2.
                if (item == null || !AddLine(item, d.sale_prc, Math.Abs(d.item_qty)))
                {
                    ClearCart();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 结算窗体带上原单、订单已付的款、换购退回的商品与金额、已扫的付款码
        /// </summary>
        void SetOrder(FrmPayBrileNor frm)
        {
            frm.OrgSheetNo = orgSheetNo;
            frm.isPickUpOrder = isPickUpOrder;
            frm.PosPay = posPay;
            frm.ChangeDetail = changeDetail;
            frm.totalAmt = totalAmt;
            // This is null unless the call comes from OrderKey's payment-code path.
            frm.ScanBarcode = scanBarcode;
        }

        /// <summary>
        /// Resets the order context except scanBarcode, which OrderKey clears itself.
        /// </summary>
        void ClearOrder()
        {
            orgSheetNo = null;
            isPickUpOrder = false;
            posPay = null;
            changeDetail = null;
            totalAmt = 0;
        }
    }
}
