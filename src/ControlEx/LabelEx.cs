using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 带边框的标签：BorderType 为 None 以外时画 BorderWidth 宽的边框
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
            if (BorderWidth > 0 && BorderType != DockStyle.None && BorderColor.A > 0)
                using (var p = new Pen(BorderColor, BorderWidth))
                    e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
