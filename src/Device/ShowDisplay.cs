/*
 * Mirrors the checkout amounts to the customer. A borderless second-screen window lists due,
 * received, outstanding, change and rounding-off amounts, and an LED pole display shows a single
 * amount. The amounts live in static fields, so ShowMLAmt redraws with the last figures given to
 * SetDisShouKuan, and both methods share one window created on first need.
 */
using System.Drawing;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Device.Cash;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 客显：副屏窗口（setupOpSet.IsUserDis，位置 DisPaly_X/Y）与 LED 客显（setupMoneyBox.SelecdGuestDvType 端口）
    /// </summary>
    public static class ShowDisplay
    {
        /// <summary>
        /// The values are kept as strings and shown unchanged; only the LED choice parses them.
        /// </summary>
        static string due = "0.00", received = "0.00", outstanding = "0.00", change = "0.00", ml = "0.00";
        static DisplayForm frm;

        /// <summary>
        /// 应收金额 已收金额 待收金额 找零；isShow 为 false 时关闭
        /// </summary>
        public static void SetDisShouKuan(bool isShow, string yinsamt, string yishousamt, string daishou, string zhaol)
        {
            due = yinsamt;
            received = yishousamt;
            outstanding = daishou;
            change = zhaol;
            Window(isShow);
            string port = SysPara.Instance.setupMoneyBox.SelecdGuestDvType;
            // The window was updated before this check, so the second screen still works without
            // an LED port.
            if (string.IsNullOrWhiteSpace(port) || port.ToUpper() == "NONE") return;
            string err = string.Empty;
            bool ok;
            // The LED shows one figure by priority: non-zero change first, then non-zero received,
            // otherwise the amount due. E.g. due 50, received 100 and change 50 shows 50 with the
            // change lamp.
            if (!isShow)
                ok = GuestDisplay.Clear(port, ref err);
            else if (change.ToDecimal() != 0)
                ok = GuestDisplay.Show(port, GuestDisplay.找零, change, ref err);
            else if (received.ToDecimal() != 0)
                ok = GuestDisplay.Show(port, GuestDisplay.收款, received, ref err);
            else
                ok = GuestDisplay.Show(port, GuestDisplay.总计, due, ref err);
            if (!ok) Log.WriteLog(typeof(ShowDisplay), "客显：" + err);
        }

        /// <summary>
        /// 抹零金额
        /// </summary>
        public static void ShowMLAmt(string amt)
        {
            ml = amt;
            // The new rounding amount is redrawn only if the window is currently visible;
            // otherwise the window stays hidden.
            Window(frm != null && frm.Visible);
        }

        static void Window(bool isShow)
        {
            SetupOpSet op = SysPara.Instance.setupOpSet;
            if (!op.IsUserDis || !isShow)
            {
                if (frm != null) frm.Hide();
                return;
            }
            // A disposed window is recreated rather than reused.
            if (frm == null || frm.IsDisposed)
            {
                frm = new DisplayForm
                {
                    Name = "FrmShowDisplay",
                    Text = "客显",
                    FormBorderStyle = FormBorderStyle.None,
                    StartPosition = FormStartPosition.Manual,
                    ShowInTaskbar = false,
                    TopMost = true,
                    Size = new Size(420, 260),
                    BackColor = Color.Black
                };
                frm.Controls.Add(new DisplayLabel { Dock = DockStyle.Fill, ForeColor = Color.Lime, Font = new Font("宋体", 24) });
            }
            // The position is reapplied on every update, so changed settings take effect at once.
            frm.Location = new Point(op.DisPaly_X, op.DisPaly_Y);
            // Controls[0] is the single label added when the window is created.
            frm.Controls[0].Text = string.Format("应收：{0}\n已收：{1}\n待收：{2}\n找零：{3}\n抹零：{4}", due, received, outstanding, change, ml);
            if (!frm.Visible) frm.Show();
        }

        /// <summary>
        /// 副屏窗口不抢收银界面的焦点
        /// </summary>
        class DisplayForm : Form
        {
            protected override bool ShowWithoutActivation => true;
        }

        /// <summary>
        /// 结算对话框打开时副屏也照常显示（不画成禁用的灰字）
        /// </summary>
        class DisplayLabel : Label
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                // Drawing the text directly skips the grey rendering that Label uses when
                // disabled.
                using (Brush b = new SolidBrush(ForeColor))
                    e.Graphics.DrawString(Text, Font, b, ClientRectangle);
            }
        }
    }
}
