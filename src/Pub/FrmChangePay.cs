using System.Windows.Forms;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 换购余额付款：金额不超过订单金额与换购余额（最小实现，会员付款开发者完善）
    /// </summary>
    public class FrmChangePay : FrmBase
    {
        readonly NumericUpDown numAmt = new NumericUpDown { Left = 20, Top = 45, Width = 260, DecimalPlaces = 2, Minimum = -999999, Maximum = 999999 };

        public decimal orderAmt { get; set; }
        public decimal chgAmt { get; set; }

        public FrmChangePay()
        {
            Text = "换购余额付款";
            ClientSize = new System.Drawing.Size(300, 130);
            var lbl = new Label { Left = 20, Top = 15, Width = 260 };
            var btnOk = new Button { Left = 100, Top = 85, Width = 85, Text = "确定", DialogResult = DialogResult.OK };
            var btnCancel = new Button { Left = 195, Top = 85, Width = 85, Text = "取消", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbl, numAmt, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += (s, e) => { lbl.Text = "换购余额:" + chgAmt.ToString("0.00"); numAmt.Value = System.Math.Min(orderAmt, chgAmt); };
            FormClosing += (s, e) => { if (DialogResult == DialogResult.OK) chgAmt = numAmt.Value; };
        }
    }
}
