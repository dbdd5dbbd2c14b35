/*
 * Builds the receipt layout settings page: a wrapping flow of fixed-size cells on the left and a
 * white preview picture docked on the right. Every title, cell and separator goes through the
 * SetupRows helpers, which size each panel and place controls inside it at fixed x offsets. The
 * controls are public fields created at construction, so the hosting form reads and writes their
 * values and wires their events. This class only lays them out and raises RefreshDraw whenever the
 * page becomes visible, so the preview can be redrawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static MILELOR.Cloud.POS.ControlEx.SetupRows;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 打印小票页：商品栏目、栏宽、页头页脚内容、指令与图片，右边为小票预览
    /// </summary>
    public class PanelPageSet : UserControl
    {
        /// <summary>
        /// 预览需要重画（页面显示时）
        /// </summary>
        public event Action RefreshDraw;

        /// <summary>
        /// Product column checkboxes; Checks puts each one in its own 125-wide cell, so the order
        /// of the constructor's argument list is the order on screen.
        /// </summary>
        public CheckBox ChkExPageSet_name = new CheckBox(), ChkExPageSet_qty = new CheckBox(), ChkExPageSet_unit = new CheckBox(),
            ChkExPageSet_price = new CheckBox(), ChkExPageSet_sumMoney = new CheckBox(), ChkExPageSet_Subno = new CheckBox(),
            ChkExPageSet_Barcode = new CheckBox(), ChkExPageSet_OrgPrice = new CheckBox(), ChkExPageSet_DiscountRate = new CheckBox(),
            ChkExPageSet_FeedLine = new CheckBox(), chkNameIsFeedLine = new CheckBox(), cbxTraditional = new CheckBox(),
            ChkExPageSet_Color = new CheckBox(), ChkExPageSet_Size = new CheckBox();
        /// <summary>
        /// Named cells, unlike the anonymous PanelLine cells that Checks creates, can be reached
        /// from outside; in the flow panel a hidden cell takes no space, so the following cells
        /// close up.
        /// </summary>
        public PanelLine pnlColor = new PanelLine(), pnlSize = new PanelLine(), pnlColorWidth = new PanelLine(), pnlCMWidth = new PanelLine();
        /// <summary>
        /// Character width inputs; WidthCell pairs each with a caption in a 185-wide borderless
        /// cell, so two of them fit in the 375-wide section.
        /// </summary>
        public NumericDownEx ndExPageSet_pageWd = new NumericDownEx(), ndExPageSet_namewd = new NumericDownEx(), ndExPageSet_qtyWd2 = new NumericDownEx(),
            ndExPageSet_priceWd = new NumericDownEx(), ndExPageSet_sumMoneyWd = new NumericDownEx(), ndExPageSet_barcodewd = new NumericDownEx(),
            ndExPageSet_subnowd = new NumericDownEx(), ndExPageSet_orgPriceWd = new NumericDownEx(), ndExPageSet_ColorWidth = new NumericDownEx(),
            ndExPageSet_CMWidth = new NumericDownEx(), ndExPageSet_barcodelen = new NumericDownEx(), ndExPageSet_flowidlen = new NumericDownEx();
        public Label lblBarcodeLen = new Label(), lblFlowIdLen = new Label();
        public CheckBox cbxIsPrintVipCard = new CheckBox(), cbxIsPrintPartVipNo = new CheckBox(), cbxIsPrintVipName = new CheckBox(),
            cbxIsPrintVipStore = new CheckBox(), cbxIsPrintVipIntegral = new CheckBox(), cbxIsPrintThisVipIntegral = new CheckBox(),
            cbxIsPrintVipAddress = new CheckBox(), cbxIsPrintDeskNo = new CheckBox(), cbxIsPrintFlowNo = new CheckBox(),
            cbxIsPrintSoftName = new CheckBox(), cbxIsPrintSheetNo = new CheckBox(), cbxIsPrintYouHuiPrice = new CheckBox(),
            cbxIsPrintRoundAmt = new CheckBox(), cbxIsPrintSumQty = new CheckBox(), cbxIsPrintPayNo = new CheckBox(),
            cbxIsPrintRemark = new CheckBox(), cbxIsTrimZero = new CheckBox(), cbxIsPrintSaleTime = new CheckBox(),
            cbxIsPrintSaleman = new CheckBox(), cbIsPrintOrgAmount = new CheckBox(), cbIsPrinWPrice = new CheckBox(),
            cbIsPrinWAmount = new CheckBox(), cbIsPrintImage = new CheckBox();
        public PanelLine pnlIsPrintDeskNo = new PanelLine(), pnlSaleMan = new PanelLine();
        public PanelLine panelLine8 = new PanelLine(), panelLine9 = new PanelLine(), panelLine10 = new PanelLine(),
            panelLine14 = new PanelLine(), panelLine29 = new PanelLine(), panelLine30 = new PanelLine();
        public TextBox txtCutPaper = new TextBox(), txtBigTItile = new TextBox(), txtPrintImg = new TextBox { ReadOnly = true };
        public Bntex btnCutPaper = Btn(new Bntex()), btnBigTItile = Btn(new Bntex()), btnPrintImg = Btn(new Bntex()), btnTDPrintSetup = Btn(new Bntex());
        public OpenFileDialog openImgDia = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif|所有文件|*.*" };
        public ComboBox cmbPrintModel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public PictureBox picPageStyle = new PictureBox { Dock = DockStyle.Right, Width = 300, BackColor = Color.White };

        public PanelPageSet()
        {
            // Page gives the flow panel a top-down, non-wrapping flow; the next two lines switch
            // it to left-to-right with wrapping, so the fixed-width cells form a grid.
            var flp = Page(this);
            flp.FlowDirection = FlowDirection.LeftToRight;
            flp.WrapContents = true;
            // The preview is added after the flow panel, and WinForms docks in reverse order, so
            // the preview claims its 300-pixel right strip first and the Fill panel takes only the
            // width that is left.
            Controls.Add(picPageStyle);
            // Headers and separators on this page are 375 wide, the width of three 125-wide check
            // cells.
            Title(flp, new Label(), "商品栏目", 375);
            Checks(flp, ChkExPageSet_name, "品名", ChkExPageSet_qty, "数量", ChkExPageSet_unit, "单位", ChkExPageSet_price, "价格",
                ChkExPageSet_sumMoney, "小计", ChkExPageSet_Subno, "货号", ChkExPageSet_Barcode, "条码", ChkExPageSet_OrgPrice, "原价",
                ChkExPageSet_DiscountRate, "折扣率", ChkExPageSet_FeedLine, "货号换行", chkNameIsFeedLine, "品名换行", cbxTraditional, "繁体");
            Put(Row(flp, pnlColor, 36, 125), ChkExPageSet_Color, 0, 120, "颜色");
            Put(Row(flp, pnlSize, 36, 125), ChkExPageSet_Size, 0, 120, "尺码");
            Line(flp, panelLine8, 375);

            Title(flp, new Label(), "栏宽（字符）", 375);
            WidthCell(flp, new PanelLine(), "页宽", ndExPageSet_pageWd);
            WidthCell(flp, new PanelLine(), "品名", ndExPageSet_namewd);
            WidthCell(flp, new PanelLine(), "数量", ndExPageSet_qtyWd2);
            WidthCell(flp, new PanelLine(), "价格", ndExPageSet_priceWd);
            WidthCell(flp, new PanelLine(), "小计", ndExPageSet_sumMoneyWd);
            WidthCell(flp, new PanelLine(), "条码", ndExPageSet_barcodewd);
            WidthCell(flp, new PanelLine(), "货号", ndExPageSet_subnowd);
            WidthCell(flp, new PanelLine(), "原价", ndExPageSet_orgPriceWd);
            WidthCell(flp, pnlColorWidth, "颜色", ndExPageSet_ColorWidth);
            WidthCell(flp, pnlCMWidth, "尺码", ndExPageSet_CMWidth);
            WidthCell(flp, new PanelLine(), "", ndExPageSet_barcodelen, lblBarcodeLen, "条码长");
            WidthCell(flp, new PanelLine(), "", ndExPageSet_flowidlen, lblFlowIdLen, "流水号长");
            Line(flp, panelLine9, 375);

            Title(flp, new Label(), "页头页脚", 375);
            Checks(flp, cbxIsPrintVipCard, "会员卡号", cbxIsPrintPartVipNo, "卡号部分隐藏", cbxIsPrintVipName, "会员姓名",
                cbxIsPrintVipStore, "储值余额", cbxIsPrintVipIntegral, "积分余额", cbxIsPrintThisVipIntegral, "本次积分",
                cbxIsPrintVipAddress, "会员地址");
            Put(Row(flp, pnlIsPrintDeskNo, 36, 125), cbxIsPrintDeskNo, 0, 120, "桌号");
            Line(flp, panelLine10, 375);
            Checks(flp, cbxIsPrintFlowNo, "流水号", cbxIsPrintSoftName, "软件名称", cbxIsPrintSheetNo, "单号",
                cbxIsPrintYouHuiPrice, "优惠金额", cbxIsPrintRoundAmt, "抹零金额", cbxIsPrintSumQty, "总数量", cbxIsPrintPayNo, "支付单号",
                cbxIsPrintRemark, "备注", cbxIsTrimZero, "去掉末尾0", cbxIsPrintSaleTime, "销售时间", cbIsPrintOrgAmount, "原价金额",
                cbIsPrinWPrice, "W单价", cbIsPrinWAmount, "W金额");
            Line(flp, panelLine14, 375);
            Put(Row(flp, pnlSaleMan, 36, 125), cbxIsPrintSaleman, 0, 120, "营业员");
            Line(flp, panelLine29, 375);
            Line(flp, panelLine30, 375);

            // Command rows are 44 high and 375 wide: a caption at x 0, an input 220 wide at x 80
            // and a 60-wide button at x 310, which leaves 10 pixels between the input and the
            // button.
            var r = Row(flp, 44, 375);
            Lbl(r, "切纸指令", 0, 80);
            Put(r, txtCutPaper, 80, 220);
            Put(r, btnCutPaper, 310, 60, "键盘");
            r = Row(flp, 44, 375);
            Lbl(r, "大字指令", 0, 80);
            Put(r, txtBigTItile, 80, 220);
            Put(r, btnBigTItile, 310, 60, "键盘");
            r = Row(flp, 44, 375);
            Put(r, cbIsPrintImage, 0, 100, "打印图片");
            Put(r, txtPrintImg, 100, 200);
            Put(r, btnPrintImg, 310, 60, "选择");
            r = Row(flp, 50, 375);
            Lbl(r, "小票样式", 0, 80);
            // The item must exist before SelectedIndex is set to 0; with an empty Items list that
            // assignment throws ArgumentOutOfRangeException.
            cmbPrintModel.Items.Add("默认");
            cmbPrintModel.SelectedIndex = 0;
            Put(r, cmbPrintModel, 80, 100);
            Put(r, btnTDPrintSetup, 200, 170, "太阳票打印设置");
            // Only the change to visible raises RefreshDraw; hiding the page does nothing, and the
            // null-conditional call means no subscriber is needed.
            VisibleChanged += (s, e) => { if (Visible) RefreshDraw?.Invoke(); };
        }

        /// <summary>
        /// Takes alternating CheckBox and caption arguments. For example, (chkA, "A", chkB, "B")
        /// makes two 125-wide bordered cells, each with a box 120 wide. An odd count makes pairs[i
        /// + 1] index past the end, and a wrong order makes the casts fail.
        /// </summary>
        static void Checks(Control flp, params object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
                Put(Row(flp, new PanelLine(), 36, 125), (CheckBox)pairs[i], 0, 120, (string)pairs[i + 1]);
        }

        /// <summary>
        /// Builds one cell 185 wide and 40 high: the caption takes the first 70 pixels and the
        /// numeric input sits at x 70, 110 wide. Row gives every PanelLine a bottom border, so
        /// BorderType is reset to None after the call. When lbl is given, that label is used with
        /// lblText, and text is ignored.
        /// </summary>
        static void WidthCell(Control flp, PanelLine cell, string text, NumericDownEx nd, Label lbl = null, string lblText = null)
        {
            Row(flp, cell, 40, 185).BorderType = DockStyle.None;
            if (lbl == null) Lbl(cell, text, 0, 70);
            else Put(cell, lbl, 0, 70, lblText);
            Put(cell, nd, 70, 110);
        }
    }
}
