/*
 * Provides the shared layout helpers for the settings pages. Page themes the owner and adds a
 * scrolling flow panel, Row and Line append fixed-size panels to it, and Put positions a control
 * inside a row. Put reads the row height to centre the control, so a row must be sized by Row
 * before anything is put into it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 设置页面的简单排版：页面为自上而下的行，隐藏的行不占位置
    /// </summary>
    internal static class SetupRows
    {
        public static readonly Color Back = Color.FromArgb(50, 50, 50);
        public static readonly Color Green = Color.FromArgb(168, 202, 2);

        public static FlowLayoutPanel Page(Control owner)
        {
            owner.BackColor = Back;
            owner.ForeColor = Color.White;
            owner.Font = new Font("微软雅黑", 10.5F);
            // AutoScroll adds a scrollbar when the rows are taller than the page, and the 20-pixel
            // left padding indents every row.
            var flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(20, 10, 0, 10) };
            owner.Controls.Add(flp);
            return flp;
        }

        /// <summary>
        /// 新的一行（底部一条线）
        /// </summary>
        public static T Row<T>(Control flp, T row, int height = 44, int width = 640) where T : Panel
        {
            row.Size = new Size(width, height);
            row.Margin = new Padding(0);
            // Every PanelLine row gets a bottom border here; callers that want no border reset
            // BorderType after the call.
            if (row is PanelLine pl) pl.BorderType = DockStyle.Bottom;
            flp.Controls.Add(row);
            return row;
        }

        public static PanelLine Row(Control flp, int height = 44, int width = 640)
        {
            return Row(flp, new PanelLine(), height, width);
        }

        /// <summary>
        /// 分隔线
        /// </summary>
        public static PanelLine Line(Control flp, PanelLine line, int width = 640)
        {
            line.BackColor = Color.FromArgb(78, 78, 78);
            return Row(flp, line, 1, width);
        }

        public static Label Title(Control flp, Label lbl, string text, int width = 640)
        {
            lbl.Text = text;
            lbl.ForeColor = Green;
            lbl.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            lbl.Size = new Size(width, 36);
            lbl.TextAlign = ContentAlignment.BottomLeft;
            lbl.Margin = new Padding(0, 6, 0, 0);
            flp.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// 把控件放在行内 x 处，宽 w，垂直居中
        /// </summary>
        public static T Put<T>(Control row, T c, int x, int w, string text = null) where T : Control
        {
            if (text != null) c.Text = text;
            // The height depends on the control type: TextBox and ComboBox keep their preferred
            // height, NumericDownEx gets 28, Bntex gets 32 and any other control gets the row
            // height minus 4. For example, a Bntex in a 44-high row gets y = (44 - 32) / 2 = 6.
            int h = c is TextBox || c is ComboBox ? c.PreferredSize.Height : c is NumericDownEx ? 28 : c is Bntex ? 32 : row.Height - 4;
            c.Bounds = new Rectangle(x, (row.Height - h) / 2, w, h);
            if (c is TextBox || c is ComboBox) c.ForeColor = Color.Black;
            if (c is Label l) l.TextAlign = ContentAlignment.MiddleLeft;
            // A null text keeps the current ButtonText.
            if (c is Bntex b) b.ButtonText = text ?? b.ButtonText;
            row.Controls.Add(c);
            return c;
        }

        public static Label Lbl(Control row, string text, int x, int w)
        {
            return Put(row, new Label(), x, w, text);
        }

        public static Bntex Btn(Bntex b)
        {
            b.CornerRadius = 6;
            b.ForeColor = Color.White;
            return b;
        }
    }
}
