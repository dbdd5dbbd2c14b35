/*
 * Holds receipt layout settings as plain properties with their defaults. Flags choose which
 * columns and header or footer fields are printed, integers give character widths and lengths, and
 * strings hold an image path and raw printer command text. An unconfigured instance prints a
 * narrow 32-character receipt with only the basic columns turned on.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 打印小票：栏目、宽度、页头页脚
    /// </summary>
    public class SetupPrintPageSet
    {
        /// <summary>
        /// Six flags start true: name, quantity, price, line amount, sheet number and sale time.
        /// Every other flag starts false.
        /// </summary>
        public bool IsPrintname { get; set; } = true;
        public bool IsPrintQty { get; set; } = true;
        public bool IsPrintUnit { get; set; }
        public bool IsPrintPrice { get; set; } = true;
        public bool IsPrintSumMoney { get; set; } = true;
        public bool isPrintSubno { get; set; }
        public bool IsPrintBarcode { get; set; }
        public bool IsPrintOrgPrice { get; set; }
        public bool IsPrintDiscountRate { get; set; }
        public bool IsPrintYouHuiPrice { get; set; }
        public bool IsPrintRoundAmt { get; set; }
        public bool IsPrintSumQty { get; set; }
        public bool IsPrintPayNo { get; set; }
        public bool IsTrimZero { get; set; }
        public bool IsPrintSubNoNewLine { get; set; }
        public bool IsPrintNameFeedLine { get; set; }
        public bool IsPrintOrgAmount { get; set; }
        public bool IsPrintImage { get; set; }
        public bool IsTraditional { get; set; }
        public bool IsPrintVipCard { get; set; }
        public bool IsPrintPartVipNo { get; set; }
        public bool IsPrintVipName { get; set; }
        public bool IsPrintVipStore { get; set; }
        public bool IsPrintVipIntegral { get; set; }
        public bool IsPrintThisVipIntegral { get; set; }
        public bool IsPrintVipAddress { get; set; }
        public bool IsPrintDeskNo { get; set; }
        public bool IsPrintFlowNo { get; set; }
        public bool IsPrintSoftName { get; set; }
        public bool IsPrintSaleman { get; set; }
        public bool IsPrintSheetNo { get; set; } = true;
        public bool IsPrintColor { get; set; }
        public bool IsPrintSize { get; set; }
        public bool IsPrintRemark { get; set; }
        public bool IsPrintSaleTime { get; set; } = true;
        public bool IsPrintWPrice { get; set; }
        public bool IsPrintWAmount { get; set; }
        /// <summary>页宽（字符）</summary>
        public int PageWidth { get; set; } = 32;
        /// <summary>
        /// The four default columns (name 10, quantity 6, price 7, amount 8) add up to 31
        /// characters, one fewer than the default page width of 32.
        /// </summary>
        public int NameWidth { get; set; } = 10;
        public int QtyWidth { get; set; } = 6;
        public int PriceWidth { get; set; } = 7;
        public int SumMoneyWidth { get; set; } = 8;
        public int SubnoWidth { get; set; } = 8;
        public int BarcodeWidth { get; set; } = 14;
        public int OrgPriceWidth { get; set; } = 7;
        public int ColorWidth { get; set; } = 6;
        public int CMWidth { get; set; } = 6;
        public int PrintBarcodeLen { get; set; } = 13;
        public int PrintFlowIdLen { get; set; } = 4;
        /// <summary>
        /// PrintImgUrl and both command strings start empty, not null.
        /// </summary>
        public string PrintImgUrl { get; set; } = "";
        /// <summary>切纸指令</summary>
        public string CutPaperCmd { get; set; } = "";
        /// <summary>大标题（大字体）指令</summary>
        public string BigTItileCmd { get; set; } = "";
    }
}
