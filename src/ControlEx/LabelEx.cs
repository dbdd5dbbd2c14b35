using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 标签：边线（BorderType：None 无，Fill 四边，Top/Bottom/Left/Right 一边，宽 BorderWidth）
    /// </summary>
    public class LabelEx : Label
    {
        public LabelEx() { }

        public LabelEx(IContainer container) : this() { container.Add(this); }

        public Color BorderColor { get; set; } = Color.Gray;
        public DockStyle BorderType { get; set; } = DockStyle.None;
        public int BorderWidth { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e.Graphics, ClientRectangle, BorderType, BorderColor, BorderWidth);
        }

        internal static void DrawBorder(Graphics g, Rectangle r, DockStyle type, Color color, int width)
        {
            if (type == DockStyle.None || width <= 0) return;
            using (Pen pen = new Pen(color, width))
            {
                int h = width / 2, x2 = r.Right - 1 - h, y2 = r.Bottom - 1 - h;
                if (type == DockStyle.Fill || type == DockStyle.Top) g.DrawLine(pen, r.Left, r.Top + h, r.Right, r.Top + h);
                if (type == DockStyle.Fill || type == DockStyle.Bottom) g.DrawLine(pen, r.Left, y2, r.Right, y2);
                if (type == DockStyle.Fill || type == DockStyle.Left) g.DrawLine(pen, r.Left + h, r.Top, r.Left + h, r.Bottom);
                if (type == DockStyle.Fill || type == DockStyle.Right) g.DrawLine(pen, x2, r.Top, x2, r.Bottom);
            }
        }
    }
}
