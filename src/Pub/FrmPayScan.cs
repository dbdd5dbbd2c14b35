using System.Collections.Generic;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 扫码/刷卡付款：录入付款码（或会员卡号、银行卡参考号），付款金额（最小实现，扫码付款开发者完善）
    /// </summary>
    public class FrmPayScan : FrmBase
    {
        readonly TextBox txtCode = new TextBox { Left = 20, Top = 45, Width = 260 };
        readonly Label lbl = new Label { Left = 20, Top = 15, Width = 260 };

        public string payWay { get; set; }
        public string sheetNo { get; set; }
        public decimal Payable { get; set; }
        public decimal payAmt { get; set; }
        public List<pos_detail> SaleDetail { get; set; }
        public List<PayInfo> payDetail { get; set; }
        public SellWay sellWay { get; set; }
        public vip_infoResult vipinfo { get; set; }
        public List<string> HadPayVipInfo { get; set; }
        public string ScanBarcode { get; set; }
        public string orderDate { get; set; }
        /// <summary>交易号（会员储值为流水号，银行卡为参考号）</summary>
        public string payId { get; set; }
        public string vip_no { get; set; }

        public FrmPayScan() : this("", "") { }

        public FrmPayScan(string vipNo, string vipPass)
        {
            vip_no = vipNo;
            Text = "付款";
            ClientSize = new System.Drawing.Size(300, 130);
            var btnOk = new Button { Left = 100, Top = 85, Width = 85, Text = "确定" };
            var btnCancel = new Button { Left = 195, Top = 85, Width = 85, Text = "取消", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbl, txtCode, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += (s, e) => { lbl.Text = "付款方式 " + payWay + "  金额:" + payAmt.ToString("0.00"); txtCode.Text = payWay == "200" ? vip_no : ScanBarcode; };
            btnOk.Click += (s, e) =>
            {
                if (txtCode.Text.Trim() == "") return;
                if (payWay == "200") vip_no = txtCode.Text.Trim(); else payId = txtCode.Text.Trim();
                DialogResult = DialogResult.OK;
            };
        }
    }
}
