/*
 * Runs the sale screen. A barcode entered in txtBarcode is looked up and added as a UserItem
 * control to both the static listUserItem and pnlCart. Every cart change ends in ShowTotal, which
 * recomputes the labels from the lines and returns focus to the barcode box. selItem is the single
 * line that the quantity, amount and delete actions work on, and sellWay is passed to
 * FrmCommonBrileNor.ChangQty on every quantity change. Function keys and buttons route to the same
 * public methods. ClearCart resets lines, mode, order and member together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 销售主界面：条码录入、购物车、合计与各功能键
    /// </summary>
    public partial class FrmSaleBrileNor : FrmBase
    {
        /// <summary>
        /// 当前购物车的商品行
        /// </summary>
        public static List<UserItem> listUserItem = new List<UserItem>();

        /// <summary>
        /// SwitchReturn toggles only between Sale and Return, and ClearCart resets it to Sale;
        /// ShowTotal also labels Exchange, which this file never sets.
        /// </summary>
        public SellWay sellWay = SellWay.Sale;
        /// <summary>
        /// Null when nothing is selected; ChangeQty, ChangeAmt and DeleteLine then return at once.
        /// </summary>
        public UserItem selItem;
        /// <summary>
        /// 本单会员（会员框按卡号查得），交给结算
        /// </summary>
        public vip_infoResult vipInfo;

        /// <summary>
        /// listUserItem is static and shared by every instance. Clearing it here keeps lines from
        /// an earlier screen out of the totals, since their controls are not in this form's
        /// pnlCart.
        /// </summary>
        public FrmSaleBrileNor()
        {
            InitializeComponent();
            AddOrderKeys();
            ActiveControl = txtBarcode;
            listUserItem.Clear();
            ucWeight1.lblWeight.Text = BizCommon.FormatWeight(0);
            ucWeight1.lblAmt.Text = "0.00";
            ShowWeighItem(null);
        }

        /// <summary>
        /// 按条码加入一行，数量 1、售价，退货时为负
        /// </summary>
        public bool AddItem(string barcode)
        {
            // A null lookup shows the barcode and returns false without touching the cart.
            bi_item item = new BizItemInfo().GetItemInfoByBarcode(barcode);
            if (item == null)
            {
                MessageBoxEx.Show(this, "商品不存在:" + barcode);
                return false;
            }
            return AddLine(item);
        }

        /// <summary>
        /// The line enters the list with quantity 0, and ChangQty then sets the real quantity for
        /// the current sellWay. If ChangQty refuses, the line is taken back out, so pnlCart only
        /// gains lines that accepted a quantity. prc overrides the item's own price when it is
        /// given.
        /// </summary>
        bool AddLine(bi_item item, decimal? prc = null, decimal qty = 0)
        {
            UserItem ui = new UserItem(item) { sale_prc = prc ?? item.sale_prc, item_qty = 0 };
            listUserItem.Add(ui);
            // 称重商品取电子秤的稳定重量
            if (qty == 0) qty = item.item_flag == "01" && ucWeight1.bstate && ucWeight1.deckg > 0 ? ucWeight1.deckg : 1;
            if (!FrmCommonBrileNor.ChangQty(ui, qty, sellWay))
            {
                listUserItem.Remove(ui);
                return false;
            }
            ui.Click += (s, e) => SelectLine(ui);
            pnlCart.Controls.Add(ui);
            pnlCart.Controls.SetChildIndex(ui, 0);
            SelectLine(ui);
            return true;
        }

        /// <summary>
        /// Sets Selected on exactly one line by comparing every cart line with ui.
        /// </summary>
        void SelectLine(UserItem ui)
        {
            foreach (UserItem u in listUserItem)
                u.Selected = u == ui;
            selItem = ui;
            ShowTotal();
        }

        /// <summary>
        /// 电子秤栏显示选中行的品名与单价（金额随下一次读数算出）
        /// </summary>
        void ShowWeighItem(UserItem ui)
        {
            ucWeight1.lblName.Text = ui == null ? "" : ui.itemInfo.item_name;
            ucWeight1.lblPrice.Text = ui == null ? "" : ui.sale_prc.ToString("0.00");
        }

        /// <summary>
        /// Totals are summed fresh from every line on each call rather than kept running.
        /// Quantities use 0.###, so 1.250 shows as 1.25.
        /// </summary>
        public void ShowTotal()
        {
            lblTotal.Text = listUserItem.Sum(u => u.sale_amt).ToString("0.00");
            lblCount.Text = listUserItem.Sum(u => u.item_qty).ToString("0.###");
            lblSellWay.Text = sellWay == SellWay.Return ? "退货" : sellWay == SellWay.Exchange ? "换购" : "销售";
            ShowWeighItem(selItem);
            txtBarcode.Focus();
        }

        /// <summary>
        /// 改选中行的数量
        /// </summary>
        public void ChangeQty()
        {
            // The dialog opens at the absolute quantity, so a line at -2 opens at 2. Only
            // DialogResult.Yes applies the entry, which goes through ChangQty with the current
            // sellWay.
            if (selItem == null) return;
            using (FrmItemEdit frm = new FrmItemEdit(OperType.修改数量, Math.Abs(selItem.item_qty)))
                if (frm.ShowDialog(this) == DialogResult.Yes)
                    FrmCommonBrileNor.ChangQty(selItem, frm.Result, sellWay);
            ShowTotal();
        }

        /// <summary>
        /// 改选中行的金额
        /// </summary>
        public void ChangeAmt()
        {
            if (selItem == null) return;
            using (FrmItemEdit frm = new FrmItemEdit(OperType.修改金额, Math.Abs(selItem.sale_amt)))
                if (frm.ShowDialog(this) == DialogResult.Yes)
                    FrmCommonBrileNor.ChangAmt(selItem, frm.Result, sellWay);
            ShowTotal();
        }

        public void DeleteLine()
        {
            if (selItem == null) return;
            // The line leaves the list and the panel and is disposed before selItem is cleared, so
            // no field keeps the disposed control.
            listUserItem.Remove(selItem);
            pnlCart.Controls.Remove(selItem);
            selItem.Dispose();
            selItem = null;
            // Selection moves to the last line in the list, which is the one added most recently.
            if (listUserItem.Count > 0) SelectLine(listUserItem.Last());
            // 最后一行删掉后，载入的原单或订单（及其会员、付款）不留给下一单
            if (listUserItem.Count == 0 && orgSheetNo != null) ClearCart();
            ShowTotal();
        }

        /// <summary>
        /// 销售与退货切换，已有的行随之改符号；有一行改不了（如库存不足）时不切换，各行回到原方式
        /// </summary>
        public void SwitchReturn()
        {
            // All stops at the first line ChangQty rejects, so lines after it still hold the old
            // mode. The rollback loop then reapplies the old sellWay to every line, including
            // those already switched.
            SellWay old = sellWay;
            sellWay = sellWay == SellWay.Return ? SellWay.Sale : SellWay.Return;
            if (!listUserItem.All(u => FrmCommonBrileNor.ChangQty(u, Math.Abs(u.item_qty), sellWay)))
            {
                sellWay = old;
                foreach (UserItem u in listUserItem)
                    FrmCommonBrileNor.ChangQty(u, Math.Abs(u.item_qty), sellWay);
            }
            ShowTotal();
        }

        /// <summary>
        /// Each line control is disposed before the list and panel are cleared. FindVip with an
        /// empty number drops the member without a lookup or a message.
        /// </summary>
        public void ClearCart()
        {
            foreach (UserItem u in listUserItem)
                u.Dispose();
            listUserItem.Clear();
            pnlCart.Controls.Clear();
            selItem = null;
            sellWay = SellWay.Sale;
            ClearOrder();
            FindVip("");
            ShowTotal();
        }

        /// <summary>
        /// 按卡号到云端查会员并显示；空卡号取消会员，查不到时提示
        /// </summary>
        public bool FindVip(string cardNo)
        {
            // An empty number skips the lookup, so msg stays null and no error appears. The
            // message shows whenever msg is set, even if a member came back. When vipInfo is null,
            // both the member box and the name label are emptied.
            string msg = null;
            vipInfo = cardNo == "" ? null : new BizVipInfo().GetVipInfo(cardNo, out msg);
            txtVip.Text = vipInfo == null ? "" : cardNo;
            lblVip.Text = vipInfo == null ? "" : vipInfo.vip_name;
            if (msg != null)
                MessageBoxEx.Show(this, "会员查询失败:" + msg);
            return vipInfo != null;
        }

        /// <summary>
        /// 条码没有商品时新建商品档案，确定后加入一行
        /// </summary>
        public bool NewItem(string barcode)
        {
            // && runs AddItem only after the dialog returns OK. AddItem looks the barcode up
            // again, so if no item was saved under it the missing-item message appears.
            using (FrmNewItemInfoDT frm = new FrmNewItemInfoDT(barcode))
                return frm.ShowDialog(this) == DialogResult.OK && AddItem(barcode);
        }

        /// <summary>
        /// 查看商品档案
        /// </summary>
        public void ShowItems()
        {
            using (FrmItemInfoDT frm = new FrmItemInfoDT())
                frm.ShowDialog(this);
        }

        private void txtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            // The barcode is trimmed once per use, and the same trimmed text decides between
            // NewItem and AddItem.
            if (e.KeyCode != Keys.Enter || txtBarcode.Text.Trim() == "") return;
            if (new BizItemInfo().GetItemInfoByBarcode(txtBarcode.Text.Trim()) == null)
                NewItem(txtBarcode.Text.Trim());
            else
                AddItem(txtBarcode.Text.Trim());
            // The box is cleared whether or not a line was added. SuppressKeyPress keeps the Enter
            // from reaching the text box as a character.
            txtBarcode.Clear();
            e.SuppressKeyPress = true;
        }

        private void txtVip_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            FindVip(txtVip.Text.Trim());
            txtBarcode.Focus();
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Every listed key sets Handled at the end. An unlisted key counts only with Ctrl held and
        /// OrderKey accepting it; otherwise the method returns and leaves the key to the focused
        /// control.
        /// </summary>
        private void FrmSaleBrileNor_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F2: ChangeQty(); break;
                case Keys.F3: ChangeAmt(); break;
                case Keys.Delete: DeleteLine(); break;
                case Keys.F6: SwitchReturn(); break;
                case Keys.F9: OpenSetup(); break;
                case Keys.F7: OpenSheet(new FrmPDUpdata()); break;
                case Keys.F8: OpenSheet(new FrmPIUpdata()); break;
                case Keys.F11: OpenUpdatePwd(); break;
                case Keys.F12: Checkout(); break;
                case Keys.F4: ShowItems(); break;
                case Keys.Up:
                case Keys.Down:
                    // IndexOf gives -1 with no selection, so Down selects the first line, while Up
                    // computes -2, which the range check ignores. At either end of the list
                    // nothing changes.
                    int i = listUserItem.IndexOf(selItem) + (e.KeyCode == Keys.Down ? 1 : -1);
                    if (i >= 0 && i < listUserItem.Count) SelectLine(listUserItem[i]);
                    break;
                default:
                    if (!e.Control || !OrderKey(e.KeyCode)) return;
                    e.SuppressKeyPress = true;
                    break;
            }
            e.Handled = true;
        }

        private void btnQty_Click(object sender, EventArgs e) { ChangeQty(); }
        private void btnAmt_Click(object sender, EventArgs e) { ChangeAmt(); }
        private void btnDel_Click(object sender, EventArgs e) { DeleteLine(); }
        private void btnReturn_Click(object sender, EventArgs e) { SwitchReturn(); }
        private void btnSetup_Click(object sender, EventArgs e) { OpenSetup(); }
        private void btnPwd_Click(object sender, EventArgs e) { OpenUpdatePwd(); }
        private void btnPD_Click(object sender, EventArgs e) { OpenSheet(new FrmPDUpdata()); }
        private void btnPI_Click(object sender, EventArgs e) { OpenSheet(new FrmPIUpdata()); }

        /// <summary>
        /// 系统参数设置，关闭时保存并生效
        /// </summary>
        public void OpenSetup()
        {
            // The scale reload that follows runs whatever the dialog result was.
            using (var frm = new FrmSetupBrileNor()) frm.ShowDialog(this);
            // 电子秤按新的设置重连
            ucWeight1.ReLoad();
        }

        /// <summary>
        /// 经注册手机验证重置操作员 1001 的密码
        /// </summary>
        public void OpenUpdatePwd()
        {
            using (var frm = new FrmUpdatePwd { soft_id = SysPara.softid }) frm.ShowDialog(this);
        }

        /// <summary>
        /// 库存盘点（FrmPDUpdata）或采购入库（FrmPIUpdata）单，保存即上传云端并审核
        /// </summary>
        public void OpenSheet(Form frm)
        {
            // The using takes ownership of frm and disposes it after the dialog closes, so each
            // caller passes a newly created form, as the handlers here do.
            using (frm) frm.ShowDialog(this);
        }
        private void btnItems_Click(object sender, EventArgs e) { ShowItems(); }
    }
}
