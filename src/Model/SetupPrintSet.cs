/*
 * Holds the receipt-printer settings, one section of the front-end settings. Defaults mean no
 * printer attached, one copy, printing and normal printing on, and template printing off. The
 * template printer keeps its own copy count, port, name and model apart from the normal printer.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 打印设置
    /// </summary>
    public class SetupPrintSet
    {
        /// <summary>
        /// Stays at no printer until the settings set another mode.
        /// </summary>
        public PrintMode PrintType { get; set; } = PrintMode.无打印机外设;
        /// <summary>打印机列表中选中的序号</summary>
        public int SelIndex { get; set; }
        /// <summary>打印机型号（串口、并口）</summary>
        public string PrinterMold { get; set; } = "";
        /// <summary>打印机名称或端口</summary>
        public string PrinterName { get; set; } = "";
        /// <summary>行距</summary>
        public int PrintLine { get; set; }
        /// <summary>联数</summary>
        public int PrintNum { get; set; } = 1;
        public bool IsPrint { get; set; } = true;
        public bool IsNormalPrint { get; set; } = true;
        /// <summary>模板打印</summary>
        public bool IsTDPrint { get; set; }
        /// <summary>
        /// Used only for template printing; it starts at one copy like PrintNum.
        /// </summary>
        public int TDPrintNum { get; set; } = 1;
        public string TDPrintPort { get; set; } = "";
        public string TDPrintName { get; set; } = "";
        public string TDPrintModel { get; set; } = "";
    }
}
