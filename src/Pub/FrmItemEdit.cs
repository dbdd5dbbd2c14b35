/*
 * Modal box for entering a number. The constructor fills in the starting value. OK parses the text
 * and returns DialogResult.Yes with Result set. Cancel and Esc return Cancel and leave Result at
 * zero.
 */
using System;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 数量、金额、优惠的录入框
    /// </summary>
    public class FrmItemEdit : FrmBase
    {
        readonly TextBox txtValue = new TextBox { Left = 20, Top = 45, Width = 260 };

        /// <summary>
        /// 录入的数值
        /// </summary>
        public decimal Result { get; private set; }

        public FrmItemEdit(OperType operType, decimal value)
        {
            Text = operType.ToString();
            Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ClientSize = new System.Drawing.Size(300, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var lbl = new Label { Left = 20, Top = 15, Width = 260, Text = operType.ToString() + ":" };
            var btnOk = new Button { Left = 100, Top = 85, Width = 85, Text = "确定(Enter)" };
            var btnCancel = new Button { Left = 195, Top = 85, Width = 85, Text = "取消(Esc)", DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { lbl, txtValue, btnOk, btnCancel });
            // "0.##" drops trailing zeros; for example, 3.00 shows as "3" and 12.50 as "12.5".
            txtValue.Text = value.ToString("0.##");
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += btnOk_Click;
            // Selecting the text lets typing replace the starting value.
            Shown += (s, e) => txtValue.SelectAll();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // Parsing follows the current culture; on failure the box stays open and Result is
            // unchanged.
            if (!decimal.TryParse(txtValue.Text.Trim(), out decimal d))
            {
                MessageBoxEx.Show(this, "请输入数字");
                return;
            }
            Result = d;
            // Yes, not OK, so callers must compare with DialogResult.Yes.
            DialogResult = DialogResult.Yes;
        }
    }
}
