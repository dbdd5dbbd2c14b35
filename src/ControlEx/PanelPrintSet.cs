/*
 * Builds the print settings page as one top-down column of 640-wide rows through the SetupRows
 * helpers: a switch row, four clickable printer port rows, printer and copy inputs, and then a
 * separate template printing section. Every control is a public field created at construction. The
 * constructor attaches no event handlers, so clicks, selections and loading of values are left to
 * the form that hosts the page. The named panel fields of the second section let that form reach
 * whole rows; a hidden row in the flow layout takes no space.
 */
using System.Windows.Forms;
using static MILELOR.Cloud.POS.ControlEx.SetupRows;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 打印设置页：打印开关与方式、小票打印机类型与端口、行距联数、太阳票（模板）打印
    /// </summary>
    public class PanelPrintSet : UserControl
    {
        public CheckBox chkIsPrint = new CheckBox();
        public RadioButton rbtNormalPrint = new RadioButton();
        public RadioButton rbtTDPrint = new RadioButton();
        /// <summary>窗体给它的处理为空，不显示</summary>
        public CheckBox chkIsTDPrint = new CheckBox { Visible = false };
        /// <summary>
        /// Each port option is a row with a label filling it and a separator line after it, all
        /// built by Port.
        /// </summary>
        public PanelLine pnlPrintSet_nport = new PanelLine();
        public Label lblPrintSet_nPost = new Label();
        public PanelLine panelLine8 = new PanelLine();
        public PanelLine pnlPrintSet_dport = new PanelLine();
        public Label lblPrintSet_drivePost = new Label();
        public PanelLine panelLine9 = new PanelLine();
        public PanelLine pnlPrintSet_pport = new PanelLine();
        public Label lblPrintSet_parallelport = new Label();
        public PanelLine panelLine10 = new PanelLine();
        public PanelLine pnlPrintSet_sport = new PanelLine();
        public Label lblPrintSet_serPost = new Label();
        public PanelLine panelLine11 = new PanelLine();
        public ComboBox cmbPrintList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public Bntex btnTestPrint = Btn(new Bntex());
        public NumericDownEx ndExprintset_pagenumLines = new NumericDownEx();
        public NumericDownEx ndExprintset_pagenum = new NumericDownEx();
        public Label lblTDTitle = new Label();
        public PanelLine panelLine1 = new PanelLine();
        public PanelLine pnlTDPrintName = new PanelLine();
        public ComboBox cmbTDPrint = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox txtTDPrintport = new TextBox();
        public PanelLine panelLine2 = new PanelLine();
        public PanelLine pnlTDPrintMode = new PanelLine();
        public ComboBox cmbTDPrintModel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public Bntex btnDesignTDModel = Btn(new Bntex());
        public Bntex btnDeleteStyle = Btn(new Bntex());
        public PanelLine pnlTDPrintNum = new PanelLine();
        public NumericDownEx ndExprintset_TDpagenum = new NumericDownEx();
        /// <summary>
        /// A plain Panel rather than a PanelLine, so Row does not give this row the bottom border
        /// that PanelLine rows get.
        /// </summary>
        public Panel pnlAddTDModel = new Panel();
        public TextBox txtTDModelName = new TextBox();
        public ComboBox cmbNewPrintModel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public Bntex btnSaveTDModel = Btn(new Bntex());

        public PanelPrintSet()
        {
            var flp = Page(this);
            // The three options share one row panel, and WinForms radio buttons in the same
            // container are mutually exclusive, so checking one clears the other.
            var r = Row(flp);
            Put(r, chkIsPrint, 0, 120, "打印小票");
            Put(r, rbtNormalPrint, 140, 120, "普通打印");
            Put(r, rbtTDPrint, 280, 130, "太阳票打印");
            Put(r, chkIsTDPrint, 420, 30, "");
            Title(flp, new Label(), "小票打印机");
            Port(flp, pnlPrintSet_nport, lblPrintSet_nPost, "无打印机", panelLine8);
            Port(flp, pnlPrintSet_dport, lblPrintSet_drivePost, "USB驱动打印机、网络打印机", panelLine9);
            Port(flp, pnlPrintSet_pport, lblPrintSet_parallelport, "并口打印机", panelLine10);
            Port(flp, pnlPrintSet_sport, lblPrintSet_serPost, "串口打印机", panelLine11);
            r = Row(flp);
            Lbl(r, "打印机", 0, 80);
            Put(r, cmbPrintList, 80, 300);
            Put(r, btnTestPrint, 400, 110, "测试打印");
            r = Row(flp);
            Lbl(r, "行距", 0, 80);
            Put(r, ndExprintset_pagenumLines, 80, 120);
            Lbl(r, "联数", 240, 60);
            Put(r, ndExprintset_pagenum, 300, 120);

            // Unlike the other titles, this label is a field, so the section header can be reached
            // together with the rows below it.
            Title(flp, lblTDTitle, "太阳票打印设置");
            Line(flp, panelLine1);
            Row(flp, pnlTDPrintName);
            Lbl(pnlTDPrintName, "打印机", 0, 80);
            Put(pnlTDPrintName, cmbTDPrint, 80, 300);
            Lbl(pnlTDPrintName, "服务端口", 400, 80);
            Put(pnlTDPrintName, txtTDPrintport, 480, 80);
            Line(flp, panelLine2);
            Row(flp, pnlTDPrintMode);
            Lbl(pnlTDPrintMode, "模板", 0, 80);
            Put(pnlTDPrintMode, cmbTDPrintModel, 80, 300);
            Put(pnlTDPrintMode, btnDesignTDModel, 400, 90, "设计");
            Put(pnlTDPrintMode, btnDeleteStyle, 500, 90, "删除");
            Row(flp, pnlTDPrintNum);
            Lbl(pnlTDPrintNum, "联数", 0, 80);
            Put(pnlTDPrintNum, ndExprintset_TDpagenum, 80, 120);
            Row(flp, pnlAddTDModel);
            Lbl(pnlAddTDModel, "新样式", 0, 80);
            Put(pnlAddTDModel, txtTDModelName, 80, 150);
            Lbl(pnlAddTDModel, "复制自", 250, 70);
            Put(pnlAddTDModel, cmbNewPrintModel, 320, 150);
            Put(pnlAddTDModel, btnSaveTDModel, 490, 90, "新增");
        }

        /// <summary>
        /// Fills a borderless row, 40 high, with a label docked to fill it, so the whole row is the
        /// click target; the hand cursor is set on both the label and the row because the label
        /// covers the row. Row sets BorderType to Bottom, hence the reset to None. The line passed
        /// in follows the row as its separator.
        /// </summary>
        static void Port(Control flp, PanelLine row, Label lbl, string text, PanelLine line)
        {
            Row(flp, row, 40).BorderType = DockStyle.None;
            lbl.Text = text;
            lbl.Dock = DockStyle.Fill;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lbl.Cursor = row.Cursor = Cursors.Hand;
            row.Controls.Add(lbl);
            Line(flp, line);
        }
    }
}
