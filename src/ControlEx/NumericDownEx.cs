using System;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 整数微调框：－/＋ 按钮改值后引发 NumerClick，输入框离开时引发 NumerLeave
    /// </summary>
    public class NumericDownEx : UserControl
    {
        readonly TextBox txt = new TextBox { TextAlign = HorizontalAlignment.Center };
        readonly Button btnDown = new Button { Text = "－", Dock = DockStyle.Left, Width = 30, FlatStyle = FlatStyle.Flat };
        readonly Button btnUp = new Button { Text = "＋", Dock = DockStyle.Right, Width = 30, FlatStyle = FlatStyle.Flat };
        int value;

        public event Action NumerClick;
        public event Action NumerLeave;

        public NumericDownEx()
        {
            Size = new Size(120, 28);
            btnDown.ForeColor = btnUp.ForeColor = Color.White;
            txt.Dock = DockStyle.Fill;
            Controls.Add(txt);
            Controls.Add(btnDown);
            Controls.Add(btnUp);
            txt.Text = "0";
            btnDown.Click += (s, e) => Step(-1);
            btnUp.Click += (s, e) => Step(1);
            txt.Leave += (s, e) => { Value = ParseText(); NumerLeave?.Invoke(); };
            txt.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { Value = ParseText(); NumerLeave?.Invoke(); } };
        }

        public int Value
        {
            get { return value; }
            set { this.value = value; txt.Text = value.ToString(); }
        }

        int ParseText()
        {
            return int.TryParse(txt.Text.Trim(), out int v) ? v : value;
        }

        void Step(int d)
        {
            Value = ParseText() + d;
            NumerClick?.Invoke();
        }

        /// <summary>
        /// 焦点移到输入框并选中全部文字
        /// </summary>
        public void SetFocus()
        {
            txt.Focus();
            txt.SelectAll();
        }
    }
}
