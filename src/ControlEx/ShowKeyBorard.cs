using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 软键盘：在输入框下方弹出，按键写入该输入框，“确定”关闭
    /// </summary>
    public static class ShowKeyBorard
    {
        /// <summary>
        /// 全键盘（数字、字母、空格）
        /// </summary>
        public static void ShowKeyborad(Form owner, TextBox txt)
        {
            Show(owner, txt, new[] { "1234567890", "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM" }, true);
        }

        /// <summary>
        /// 数字键盘
        /// </summary>
        public static void ShowNum(Form owner, TextBox txt)
        {
            Show(owner, txt, new[] { "789", "456", "123", "0." }, false);
        }

        static void Show(Form owner, TextBox txt, string[] rows, bool letters)
        {
            using (Form frm = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, KeyPreview = true })
            {
                FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = Color.FromArgb(50, 50, 50), Padding = new Padding(4) };
                frm.Controls.Add(pnl);
                bool upper = false;
                foreach (string row in rows)
                {
                    foreach (char c in row)
                    {
                        Button b = Key(pnl, c.ToString());
                        b.Click += (s, e) => Type(txt, upper ? b.Text.ToUpper() : b.Text.ToLower());
                    }
                    pnl.SetFlowBreak(pnl.Controls[pnl.Controls.Count - 1], true);
                }
                if (letters)
                {
                    Key(pnl, "空格").Click += (s, e) => Type(txt, " ");
                    Key(pnl, "大写").Click += (s, e) => upper = !upper;
                }
                Key(pnl, "←").Click += (s, e) =>
                {
                    if (txt.SelectionLength == 0 && txt.SelectionStart > 0) txt.Select(txt.SelectionStart - 1, 1);
                    txt.SelectedText = "";
                };
                Key(pnl, "确定").Click += (s, e) => frm.Close();
                frm.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) frm.Close(); };
                int width = letters ? 10 : 4;
                frm.ClientSize = new Size(width * 50 + 8, (rows.Length + 1) * 46 + 8);
                Point p = txt.PointToScreen(new Point(0, txt.Height));
                Rectangle screen = Screen.FromControl(txt).WorkingArea;
                frm.Location = new Point(System.Math.Max(screen.Left, System.Math.Min(p.X, screen.Right - frm.Width)), System.Math.Min(p.Y, screen.Bottom - frm.Height));
                frm.ShowDialog(owner);
            }
            txt.Focus();
        }

        static Button Key(FlowLayoutPanel pnl, string text)
        {
            Button b = new Button { Text = text, Size = new Size(44, 40), Margin = new Padding(3), FlatStyle = FlatStyle.Flat, BackColor = Color.White, TabStop = false };
            pnl.Controls.Add(b);
            return b;
        }

        static void Type(TextBox txt, string s)
        {
            if (txt.MaxLength > 0 && txt.TextLength - txt.SelectionLength + s.Length > txt.MaxLength) return;
            txt.SelectedText = s;
        }
    }
}
