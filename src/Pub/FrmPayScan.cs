/*
 * Takes a payment by scanned code, by card, or from a member's stored value, then hands the
 * outcome back through its properties. The caller sets payWay, payAmt, sheetNo and optionally
 * vipinfo, HadPayVipInfo and ScanBarcode before showing the form. Load sets the title and prompt
 * and fills the code. If ScanBarcode is set, Shown presses OK at once. On success, OK closes with
 * DialogResult.OK and leaves payId, payWay, payAmt and, for stored value, vip_no for the caller.
 * On failure the form stays open for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 扫码/刷卡付款：支付宝 400、微信 500、微付 502 扫顾客的付款码，银行卡 300 刷卡号，经支付网关收款，交易号为 payId；
    /// 会员储值 200 以卡号与密码到云端扣储值（可用余额为储值减最低保留，不够时只付余额），流水号为 payId
    /// </summary>
    public class FrmPayScan : FrmBase
    {
        readonly TextBox txtCode = new TextBox { Left = 20, Top = 45, Width = 300 };
        readonly TextBox txtPass = new TextBox { Left = 20, Top = 80, Width = 300, PasswordChar = '*', Visible = false };
        readonly Label lbl = new Label { Left = 20, Top = 12, Width = 300 };
        readonly Button btnOk = new Button { Left = 140, Top = 120, Width = 90, Text = "确定(Enter)" };

        public string payWay { get; set; }
        public string sheetNo { get; set; }
        public decimal Payable { get; set; }
        public decimal payAmt { get; set; }
        public List<pos_detail> SaleDetail { get; set; }
        public List<PayInfo> payDetail { get; set; }
        public SellWay sellWay { get; set; }
        public vip_infoResult vipinfo { get; set; }
        /// <summary>本单已用储值付过的会员卡</summary>
        public List<string> HadPayVipInfo { get; set; }
        /// <summary>已扫的付款码：打开即付</summary>
        public string ScanBarcode { get; set; }
        public string orderDate { get; set; }
        /// <summary>交易号（会员储值为流水号，银行卡为参考号）</summary>
        public string payId { get; set; }
        public string vip_no { get; set; }

        public FrmPayScan() : this("", "") { }

        public FrmPayScan(string vipNo, string vipPass)
        {
            vip_no = vipNo;
            txtPass.Text = vipPass;
            ClientSize = new System.Drawing.Size(340, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var btnCancel = new Button { Left = 235, Top = 120, Width = 90, Text = "取消(Esc)", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbl, txtCode, txtPass, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += FrmPayScan_Load;
            // The automatic press uses whatever Load put into txtCode; for stored value that is
            // vip_no, not ScanBarcode.
            Shown += (s, e) => { if (!string.IsNullOrEmpty(ScanBarcode)) btnOk.PerformClick(); };
            btnOk.Click += btnOk_Click;
        }

        void FrmPayScan_Load(object sender, EventArgs e)
        {
            System.Data.DataRow way = BizPay.GetPayWay(payWay);
            Text = way == null ? "付款" : way["pay_name"].ToStringEx();
            bool vip = payWay == "200";
            txtPass.Visible = vip;
            lbl.Text = (vip ? "会员卡号、密码" : payWay == "300" ? "银行卡号" : "顾客付款码") + "  金额:" + payAmt.TryMath();
            // The usable amount is shown only when vipinfo belongs to the same card; for example,
            // 500 minus 50 shows 450.
            if (vip && vipinfo != null && vipinfo.vip_no == vip_no)
                lbl.Text += "  可用:" + (vipinfo.spare_amt.ToDecimal() - vipinfo.least_amt).TryMath();
            txtCode.Text = vip ? vip_no : ScanBarcode;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            string code = txtCode.Text.Trim();
            // An empty code does nothing and shows no message.
            if (code == "") return;
            Result r;
            if (payWay == "200")
            {
                // Blocks the same card from paying a second time on one sheet.
                if (HadPayVipInfo != null && HadPayVipInfo.Contains(code))
                {
                    MessageBoxEx.Show(this, "此卡本单已付款");
                    return;
                }
                r = new BizVipInfo().VipSparePay(code, txtPass.Text, payAmt, sheetNo);
                // vip_no records the card that actually paid.
                if (r.bResult) vip_no = code;
            }
            else
            {
                // 微信付款在 tx_pay 为 1 时收任一扫码付款，付款方式随付款码
                bool any = payWay == "500" && BizSystem.GetValue("tx_pay", false) == "1";
                // An empty payWay lets the gateway accept whatever code type was scanned.
                r = BizPay.ScanPay(any ? "" : payWay, code, payAmt, sheetNo);
            }
            if (!r.bResult)
            {
                MessageBoxEx.Show(this, "付款失败:" + r.errMsg);
                // Selecting the text lets the next scan replace it.
                txtCode.SelectAll();
                return;
            }
            // The code here treats oResult on success as a pos_pay.
            var paid = (pos_pay)r.oResult;
            payId = paid.trade_no ?? paid.vipin_id;
            if (paid.pay_way != null) payWay = paid.pay_way;
            // The paid amount can be less than requested, for example when the stored value covers
            // only part; callers should use this value.
            if (paid.pay_amt != null) payAmt = paid.pay_amt.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
