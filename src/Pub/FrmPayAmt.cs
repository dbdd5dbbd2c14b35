/*
 * Base form for paying from a member account. A subclass supplies balance, order and take in its
 * constructor. The delegates run only at Load and on OK, so assigning them after the base
 * constructor is fine. Load shows the balance and the amount due and prefills the amount. OK
 * checks the amount, hands it to take, then closes with OK.
 */
using System;
using System.Windows.Forms;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 会员账户付款（返利、换购余额、签帐）的金额录入：预填可付的金额，确定时金额须大于零，且不超过余额与应付
    /// </summary>
    public class FrmPayAmt : FrmBase
    {
        readonly Label lblInfo = new Label { Left = 20, Top = 12, Width = 300 };
        readonly TextBox txtAmt = new TextBox { Left = 20, Top = 45, Width = 300 };
        readonly string balanceName;
        /// <summary>余额、应付；确定时收下金额</summary>
        protected Func<decimal> balance, order;
        protected Action<decimal> take;

        public FrmPayAmt(string title, string balanceName)
        {
            this.balanceName = balanceName;
            Text = title;
            ClientSize = new System.Drawing.Size(340, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var btnOk = new Button { Left = 140, Top = 85, Width = 90, Text = "确定(Enter)" };
            var btnCancel = new Button { Left = 235, Top = 85, Width = 90, Text = "取消(Esc)", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lblInfo, txtAmt, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += (s, e) =>
            {
                lblInfo.Text = balanceName + ":" + balance().TryMath() + "  应付:" + order().TryMath();
                // Prefills the smaller of due and balance, never less than zero. For example, a
                // balance of 30 and 50 due gives 30, and a balance of -5 gives 0.
                txtAmt.Text = Math.Max(0, Math.Min(order(), balance())).TryMath();
            };
            Shown += (s, e) => txtAmt.SelectAll();
            btnOk.Click += btnOk_Click;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            decimal amt = UtilityHandler.TryDecimal(txtAmt.Text.Trim());
            // Checks run in this order, so an amount of 0 reports the zero error before the
            // balance check. With a balance of 30, an amount of 40 reports the balance error.
            string err = amt <= 0 ? "金额必须大于零" : amt > balance() ? "超出" + balanceName : amt > order() ? "超出应付金额" : null;
            if (err != null)
            {
                MessageBoxEx.Show(this, err);
                return;
            }
            // take is called only after all checks pass, and before the form closes.
            take(amt);
            DialogResult = DialogResult.OK;
        }
    }
}
