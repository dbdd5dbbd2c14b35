/*
 * Shows a small non-modal key window near a text box and edits that box directly, with a
 * backspace, a clear and a close key after the character keys. Open sizes the window from the key
 * count and the column count, keeps it on the screen's working area and returns it to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 屏幕键盘：在文本框下方打开全键盘或数字键盘，按键写入该文本框
    /// </summary>
    public static class ShowKeyBorard
    {
        const string Full = "1234567890-QWERTYUIOP[ASDFGHJKL;'ZXCVBNM,./ ";
        const string Num = "789456123.0";

        /// <summary>
        /// 全键盘
        /// </summary>
        public static Form ShowKeyborad(Form owner, TextBox box)
        {
            return Open(owner, box, Full, 11);
        }

        /// <summary>
        /// 数字键盘
        /// </summary>
        public static Form ShowNum(Form owner, TextBox box)
        {
            return Open(owner, box, Num, 3);
        }

        static Form Open(Form owner, TextBox box, string keys, int cols)
        {
            const int k = 48;
            var frm = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                Text = "键盘",
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                BackColor = Color.FromArgb(50, 50, 50)
            };
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(2) };
            frm.Controls.Add(flp);
            // The foreach variable is fresh on each pass, so each lambda inserts its own
            // character; the space key shows a caption instead of a blank.
            foreach (char c in keys) AddKey(flp, c == ' ' ? "空格" : c.ToString(), () => Insert(box, c.ToString()), k);
            AddKey(flp, "←", () =>
            {
                int at = box.SelectionStart;
                if (box.SelectionLength > 0) box.SelectedText = "";
                else if (at > 0) { box.Text = box.Text.Remove(at - 1, 1); box.SelectionStart = at - 1; }
            }, k);
            AddKey(flp, "清空", () => box.Clear(), k);
            AddKey(flp, "确定", () => frm.Close(), k);
            // The 3 extra keys are added to the count. Full has 44 keys: (44 + 3 + 10) / 11 = 5
            // rows and 11 * 54 + 6 = 600 pixels wide, since each 48-pixel key plus 3-pixel margins
            // takes 54.
            int rows = (keys.Length + 3 + cols - 1) / cols;
            frm.ClientSize = new Size(cols * (k + 6) + 6, rows * (k + 6) + 6);
            // 放在文本框下方，放不下时放在上方，并留在屏幕内
            Rectangle scr = Screen.FromControl(box).WorkingArea;
            Point p = box.PointToScreen(new Point(0, box.Height));
            if (p.Y + frm.Height > scr.Bottom) p.Y = Math.Max(scr.Top, p.Y - box.Height - frm.Height);
            p.X = Math.Max(scr.Left, Math.Min(p.X, scr.Right - frm.Width));
            frm.Location = p;
            frm.Show(owner);
            return frm;
        }

        static void Insert(TextBox box, string s)
        {
            // Refuses input that would pass MaxLength, counting the selected text as replaced.
            // With MaxLength 5 and text "12345", 5 - 0 + 1 = 6 is refused; with 2 characters
            // selected, 5 - 2 + 1 = 4 is accepted.
            if (box.MaxLength > 0 && box.TextLength - box.SelectionLength + s.Length > box.MaxLength) return;
            box.SelectedText = s;
        }

        static void AddKey(FlowLayoutPanel flp, string text, System.Action act, int k)
        {
            var b = new Button { Text = text, Size = new Size(k, k), Margin = new Padding(3), FlatStyle = FlatStyle.Flat, ForeColor = Color.White, TabStop = false };
            b.Click += (s, e) => act();
            flp.Controls.Add(b);
        }
    }
}
