using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 面板：圆角（CornerRadius）与边线（BorderType：None 无，Fill 四边，Top/Bottom/Left/Right 一边）
    /// </summary>
    public class PanelLine : Panel
    {
        int cornerRadius;

        public PanelLine() { DoubleBuffered = true; }

        public PanelLine(IContainer container) : this() { container.Add(this); }

        public Color BorderColor { get; set; } = Color.Gray;
        public DockStyle BorderType { get; set; } = DockStyle.None;
        public int CornerRadius { get { return cornerRadius; } set { cornerRadius = value; SetRegion(); } }
        /// <summary>得到焦点时的颜色</summary>
        public Color GotColor { get; set; }
        /// <summary>失去焦点时的颜色</summary>
        public Color LostColor { get; set; }
        /// <summary>分组号</summary>
        public int Grp { get; set; }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            SetRegion();
        }

        void SetRegion()
        {
            if (cornerRadius <= 0 || Width <= 0 || Height <= 0) { Region = null; return; }
            int d = cornerRadius * 2;
            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddArc(0, 0, d, d, 180, 90);
                p.AddArc(Width - d, 0, d, d, 270, 90);
                p.AddArc(Width - d, Height - d, d, d, 0, 90);
                p.AddArc(0, Height - d, d, d, 90, 90);
                p.CloseFigure();
                Region = new Region(p);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            LabelEx.DrawBorder(e.Graphics, ClientRectangle, BorderType, BorderColor, 1);
        }
    }
}
