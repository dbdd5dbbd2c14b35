using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 会员签帐：金额不超过订单金额与可用信誉额（最小实现，会员付款开发者完善）
    /// </summary>
    public class FrmVipDebt : FrmBase
    {
        readonly NumericUpDown numAmt = new NumericUpDown { Left = 20, Top = 45, Width = 260, DecimalPlaces = 2, Maximum = 999999 };

        public decimal orderAmt { get; set; }
        /// <summary>已签帐未还的金额</summary>
        public decimal alDebt { get; set; }
        /// <summary>本次签帐金额</summary>
        public decimal chgAmt { get; set; }

        public FrmVipDebt(vip_infoResult vipInfo)
        {
            Text = "会员签帐";
            ClientSize = new System.Drawing.Size(300, 130);
            var lbl = new Label { Left = 20, Top = 15, Width = 260 };
            var btnOk = new Button { Left = 100, Top = 85, Width = 85, Text = "确定", DialogResult = DialogResult.OK };
            var btnCancel = new Button { Left = 195, Top = 85, Width = 85, Text = "取消", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbl, numAmt, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += (s, e) =>
            {
                decimal can = System.Math.Max(0, vipInfo.credit_amt - alDebt);
                lbl.Text = "可签帐:" + can.ToString("0.00");
                numAmt.Maximum = System.Math.Min(orderAmt, can);
                numAmt.Value = numAmt.Maximum;
            };
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) chgAmt = numAmt.Value; };
        }
    }
}
