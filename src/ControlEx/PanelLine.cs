using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 带边框线的面板：BorderType 为 None 时画四边，否则只画那一边
    /// </summary>
    public class PanelLine : Panel
    {
        public PanelLine() { }

        public PanelLine(IContainer container) { container?.Add(this); }

        public Color BorderColor { get; set; } = Color.FromArgb(165, 172, 181);
        public DockStyle BorderType { get; set; } = DockStyle.None;
        public int CornerRadius { get; set; }
        public Color GotColor { get; set; } = Color.Transparent;
        public Color LostColor { get; set; } = Color.Transparent;
        public int Grp { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e.Graphics, ClientRectangle, BorderColor, BorderType);
        }

        internal static void DrawBorder(Graphics g, Rectangle r, Color color, DockStyle side)
        {
            if (color.A == 0 || side == DockStyle.None) return;
            using (var pen = new Pen(color))
            {
                int right = r.Right - 1, bottom = r.Bottom - 1;
                if (side == DockStyle.Fill) g.DrawRectangle(pen, r.X, r.Y, right - r.X, bottom - r.Y);
                else if (side == DockStyle.Top) g.DrawLine(pen, r.X, r.Y, right, r.Y);
                else if (side == DockStyle.Bottom) g.DrawLine(pen, r.X, bottom, right, bottom);
                else if (side == DockStyle.Left) g.DrawLine(pen, r.X, r.Y, r.X, bottom);
                else g.DrawLine(pen, right, r.Y, right, bottom);
            }
        }
    }
}
