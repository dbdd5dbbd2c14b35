using System.Windows.Forms;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 返利余额付款：金额不超过订单金额与返利余额（最小实现，会员付款开发者完善）
    /// </summary>
    public class FrmRetuPay : FrmBase
    {
        readonly NumericUpDown numAmt = new NumericUpDown { Left = 20, Top = 45, Width = 260, DecimalPlaces = 2, Minimum = -999999, Maximum = 999999 };

        public decimal orderAmt { get; set; }
        public decimal retuAmt { get; set; }

        public FrmRetuPay()
        {
            Text = "返利余额付款";
            ClientSize = new System.Drawing.Size(300, 130);
            var lbl = new Label { Left = 20, Top = 15, Width = 260 };
            var btnOk = new Button { Left = 100, Top = 85, Width = 85, Text = "确定", DialogResult = DialogResult.OK };
            var btnCancel = new Button { Left = 195, Top = 85, Width = 85, Text = "取消", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbl, numAmt, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += (s, e) => { lbl.Text = "返利余额:" + retuAmt.ToString("0.00"); numAmt.Value = System.Math.Min(orderAmt, retuAmt); };
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) retuAmt = numAmt.Value; };
        }
    }
}
