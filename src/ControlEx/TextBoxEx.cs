using System;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 文本框：为空且无焦点时显示灰色提示 HintText（不进 Text）；TextHeight 大于 0 时为固定高度
    /// </summary>
    public class TextBoxEx : TextBox
    {
        readonly Label hint = new Label { ForeColor = Color.Gray, BackColor = Color.Transparent, AutoSize = true, Location = new Point(1, 1), Cursor = Cursors.IBeam };
        int textHeight;

        public TextBoxEx()
        {
            Controls.Add(hint);
            hint.Click += (s, e) => Focus();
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
            hint.Visible = !string.IsNullOrEmpty(hint.Text) && TextLength == 0 && !Focused;
        }

        protected override void OnTextChanged(EventArgs e) { ShowHint(); base.OnTextChanged(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ShowHint(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); ShowHint(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); hint.Font = Font; }
    }
}
