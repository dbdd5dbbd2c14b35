using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 带边线的标签：BorderType 为画线的一边（Fill 四边，None 不画），线宽 BorderWidth
    /// </summary>
    public class LabelEx : Label
    {
        public LabelEx()
        {
        }

        public LabelEx(IContainer container) : this()
        {
            container?.Add(this);
        }

        public Color BorderColor { get; set; } = Color.FromArgb(165, 172, 181);
        public DockStyle BorderType { get; set; }
        public int BorderWidth { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderType == DockStyle.None || BorderWidth <= 0) return;
            using (var b = new SolidBrush(BorderColor))
            {
                int w = BorderWidth;
                if (BorderType == DockStyle.Fill || BorderType == DockStyle.Top) e.Graphics.FillRectangle(b, 0, 0, Width, w);
                if (BorderType == DockStyle.Fill || BorderType == DockStyle.Bottom) e.Graphics.FillRectangle(b, 0, Height - w, Width, w);
                if (BorderType == DockStyle.Fill || BorderType == DockStyle.Left) e.Graphics.FillRectangle(b, 0, 0, w, Height);
                if (BorderType == DockStyle.Fill || BorderType == DockStyle.Right) e.Graphics.FillRectangle(b, Width - w, 0, w, Height);
            }
        }
    }
}
