using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 带边线的面板：BorderType 为 Fill 时画圆角外框，Top/Bottom/Left/Right 只画该边；
    /// 内部控件获得焦点时边线用 GotColor，失去时用 LostColor（透明色时用 BorderColor）
    /// </summary>
    public class PanelLine : Panel
    {
        bool focused;

        public PanelLine()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public PanelLine(IContainer container) : this()
        {
            container.Add(this);
        }

        public Color BorderColor { get; set; } = Color.Transparent;
        public DockStyle BorderType { get; set; }
        public int CornerRadius { get; set; }
        public Color GotColor { get; set; } = Color.Transparent;
        public Color LostColor { get; set; } = Color.Transparent;
        public int Grp { get; set; }

        protected override void OnEnter(System.EventArgs e) { focused = true; Invalidate(); base.OnEnter(e); }
        protected override void OnLeave(System.EventArgs e) { focused = false; Invalidate(); base.OnLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color c = focused ? GotColor : LostColor;
            if (c.A == 0) c = BorderColor;
            if (BorderType == DockStyle.None || c.A == 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (Pen p = new Pen(c))
            using (GraphicsPath path = Bntex.RoundRect(r, CornerRadius))
                DrawBorder(e.Graphics, p, path, r, BorderType);
        }

        internal static void DrawBorder(Graphics g, Pen p, GraphicsPath path, Rectangle r, DockStyle type)
        {
            switch (type)
            {
                case DockStyle.Top: g.DrawLine(p, r.Left, r.Top, r.Right, r.Top); break;
                case DockStyle.Bottom: g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Bottom); break;
                case DockStyle.Left: g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom); break;
                case DockStyle.Right: g.DrawLine(p, r.Right, r.Top, r.Right, r.Bottom); break;
                default: g.DrawPath(p, path); break;
            }
        }
    }
}
