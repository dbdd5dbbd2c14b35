/*
 * Shows an amount as right-aligned bold text that fills the control; sale_amt reads and writes
 * that label text as it is, without formatting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 金额显示：sale_amt 为显示的文字
    /// </summary>
    public class UserAmt : UserControl
    {
        readonly Label lblAmt = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight, ForeColor = Color.FromArgb(255, 87, 34) };

        public UserAmt()
        {
            Controls.Add(lblAmt);
            lblAmt.Font = new Font("微软雅黑", 21.5F, FontStyle.Bold);
            // Forwards label clicks, so Click on this control also fires when the label is hit.
            foreach (Control c in Controls) c.Click += (s, e) => OnClick(e);
        }

        public string sale_amt { get { return lblAmt.Text; } set { lblAmt.Text = value; } }

        public Font AmtFont { get { return lblAmt.Font; } set { lblAmt.Font = value; } }
    }
}
