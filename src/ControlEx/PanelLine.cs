using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 带边线的面板：BorderType 为画线的一边（Fill 四边，None 不画）
    /// </summary>
    public class PanelLine : Panel
    {
        public PanelLine()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public PanelLine(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Color BorderColor { get; set; } = Color.FromArgb(78, 78, 78);
        public DockStyle BorderType { get; set; }
        /// <summary>
        /// 四边线（Fill）的圆角
        /// </summary>
        public int CornerRadius { get; set; }
        /// <summary>
        /// 面板内有焦点 / 无焦点时的底色，Transparent 不画
        /// </summary>
        public Color GotColor { get; set; } = Color.Transparent;
        public Color LostColor { get; set; } = Color.Transparent;
        public int Grp { get; set; }

        protected override void OnEnter(System.EventArgs e) { Invalidate(); base.OnEnter(e); }
        protected override void OnLeave(System.EventArgs e) { Invalidate(); base.OnLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color back = ContainsFocus ? GotColor : LostColor;
            if (back.A > 0)
                using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
            using (var p = new Pen(BorderColor))
            {
                switch (BorderType)
                {
                    case DockStyle.Fill:
                        using (var path = Bntex.RoundRect(new Rectangle(0, 0, Width - 1, Height - 1), CornerRadius)) e.Graphics.DrawPath(p, path);
                        break;
                    case DockStyle.Top: e.Graphics.DrawLine(p, 0, 0, Width, 0); break;
                    case DockStyle.Bottom: e.Graphics.DrawLine(p, 0, Height - 1, Width, Height - 1); break;
                    case DockStyle.Left: e.Graphics.DrawLine(p, 0, 0, 0, Height); break;
                    case DockStyle.Right: e.Graphics.DrawLine(p, Width - 1, 0, Width - 1, Height); break;
                }
            }
        }
    }
}
