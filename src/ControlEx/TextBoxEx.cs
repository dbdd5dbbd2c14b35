/*
 * Shows the hint by writing it into the real text in grey while the box is empty and unfocused.
 * The hinting flag makes Text report an empty string during that time. Entering the box or setting
 * Text removes the hint and restores the saved colour.
 */
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 文本框：HintText 为空内容时的提示
    /// </summary>
    public class TextBoxEx : TextBox
    {
        string hint;

        public string HintText { get { return hint; } set { hint = value; Invalidate(); } }
        public int TextHeight { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(hint)) ShowHint(true);
        }

        protected override void OnEnter(System.EventArgs e) { ShowHint(false); base.OnEnter(e); }
        protected override void OnLeave(System.EventArgs e) { if (Text == "") ShowHint(true); base.OnLeave(e); }

        bool hinting;
        System.Drawing.Color fore;

        void ShowHint(bool on)
        {
            // Returns early when the state already matches, so the saved colour is not overwritten
            // with grey.
            if (on == hinting || string.IsNullOrEmpty(hint)) return;
            hinting = on;
            if (on) { fore = ForeColor; ForeColor = System.Drawing.Color.Gray; base.Text = hint; }
            else { base.Text = ""; ForeColor = fore; }
        }

        public override string Text
        {
            get { return hinting ? "" : base.Text; }
            set { if (hinting) ShowHint(false); base.Text = value; }
        }
    }
}
