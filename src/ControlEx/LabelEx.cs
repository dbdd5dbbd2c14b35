using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 带边框线的标签
    /// </summary>
    public class LabelEx : Label
    {
        public LabelEx() { }

        public LabelEx(IContainer container) { container?.Add(this); }

        public Color BorderColor { get; set; } = Color.Transparent;
        public DockStyle BorderType { get; set; } = DockStyle.None;
        public int BorderWidth { get; set; } = 1;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderWidth > 0) PanelLine.DrawBorder(e.Graphics, ClientRectangle, BorderColor, BorderType);
        }
    }
}
