using System;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 文本框：空且无焦点时显示灰色提示 HintText；TextHeight 大于 0 时固定高度
    /// </summary>
    public class TextBoxEx : TextBox
    {
        readonly Label hint = new Label { ForeColor = Color.Gray, BackColor = Color.Transparent, AutoSize = false, Cursor = Cursors.IBeam };
        int textHeight;

        public TextBoxEx()
        {
            hint.Click += (s, e) => Focus();
            Controls.Add(hint);
            hint.Visible = false;
        }

        public string HintText
        {
            get { return hint.Text; }
            set { hint.Text = value; ShowHint(); }
        }

        public int TextHeight
        {
            get { return textHeight; }
            set
            {
                textHeight = value;
                if (value <= 0) return;
                AutoSize = false;
                Height = value;
            }
        }

        void ShowHint()
        {
            hint.Font = Font;
            hint.Bounds = new Rectangle(1, Math.Max(0, (ClientSize.Height - Font.Height) / 2), ClientSize.Width - 2, Font.Height + 2);
            hint.Visible = !string.IsNullOrEmpty(hint.Text) && TextLength == 0 && !Focused;
        }

        protected override void OnTextChanged(EventArgs e) { ShowHint(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { ShowHint(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); ShowHint(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); ShowHint(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); ShowHint(); }
    }
}
