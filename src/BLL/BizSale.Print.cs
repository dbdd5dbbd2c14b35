/*
 * Builds and prints the sale receipt for BizSale. PrintData gets the body from GetPrintText,
 * optionally converts title and body to traditional characters, loads a header image, and prints
 * the configured number of copies. GetPrintText lays out header, item lines (via ItemLines),
 * totals, payments, exchange returns, member data and footer texts as setupPrintPageSet directs.
 * Num and Qty format the figures and Center pads headings. The change amount is read from the
 * zhaol field, which must be set before printing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using PrintText = MILELOR.Cloud.POS.Pub.Print;

namespace MILELOR.Cloud.POS.BLL
{
    public partial class BizSale
    {
        /// <summary>
        /// 本单找零（结算窗体给出）：小票的实收金额为付款行合计加找零
        /// </summary>
        public decimal zhaol;

        /// <summary>
        /// 打印销售小票：按 setupPrintPageSet 排版，按 setupPrintSet 的打印机打印 PrintNum 联
        /// </summary>
        /// <param name="img">页头图片；空时用设置中的小票图片</param>
        /// <param name="deskNo">桌号（餐饮）</param>
        /// <param name="printerName">空时用设置中的打印机</param>
        /// <param name="changeDetail">换购时原单退回的商品</param>
        /// <param name="totalAmt">换购时原单金额</param>
        public bool PrintData(pos_master master, List<pos_detail> details, List<pos_pay> pays, vip_infoResult vipInfo, Image img, string deskNo,
            ref string msg, PrintType printType, string printerName, List<pos_detail> changeDetail, decimal totalAmt)
        {
            try
            {
                SetupPrintPageSet page = SysPara.Instance.setupPrintPageSet;
                string title = BizSystem.GetValue("1001", false);
                string text = GetPrintText(master, details, pays, vipInfo, deskNo, changeDetail, totalAmt);
                if (page.IsTraditional)
                {
                    title = Traditional(title);
                    text = Traditional(text);
                }
                if (img == null && page.IsPrintImage && !string.IsNullOrWhiteSpace(page.PrintImgUrl))
                {
                    string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, page.PrintImgUrl);
                    // The file is read into memory before decoding, so the image file is not kept
                    // open while printing.
                    if (File.Exists(file)) img = Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
                }
                // A PrintNum below 1 still prints one copy. Printing stops at the first copy that
                // fails.
                int num = Math.Max(1, SysPara.Instance.setupPrintSet.PrintNum);
                for (int i = 0; i < num; i++)
                {
                    if (!Printer.Print(title, text, img, ref msg, true, printerName)) return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(BizSale), ex);
                msg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 小票正文（标题之外）
        /// </summary>
        string GetPrintText(pos_master master, List<pos_detail> details, List<pos_pay> pays, vip_infoResult vipInfo, string deskNo,
            List<pos_detail> changeDetail, decimal totalAmt)
        {
            SetupPrintPageSet page = SysPara.Instance.setupPrintPageSet;
            StringBuilder sb = new StringBuilder();
            Action<string> line = s => sb.Append(s).Append('\n');
            Action<string> opt = s => { if (!string.IsNullOrWhiteSpace(s)) line(s.TrimEnd()); };
            Action<string, string> item = (name, value) => { if (!string.IsNullOrEmpty(value)) line(name + "：" + value); };
            // Separator lines are PageWidth dashes.
            string rule = new string('-', page.PageWidth);

            opt(Center(BizSystem.GetValue("1006", false), page.PageWidth));
            if (master.sheet_type == "2") line(Center("退货单", page.PageWidth));
            else if (master.sheet_type == "3" || master.sheet_type == "11") line(Center("换购单", page.PageWidth));
            if (page.IsPrintSheetNo) item("单号", master.sheet_no);
            // The flow number is the last PrintFlowIdLen characters of the sheet number. A shorter
            // sheet number is printed whole.
            if (page.IsPrintFlowNo && master.sheet_no != null)
                item("流水号", master.sheet_no.Substring(Math.Max(0, master.sheet_no.Length - page.PrintFlowIdLen)));
            if (page.IsPrintDeskNo) item("桌号", deskNo);
            line("机号：" + master.jh_no + "  收银员：" + master.oper_id);
            if (page.IsPrintSaleTime) item("时间", master.oper_date);
            line(rule);

            // In new-line mode the name heading gets its own row, and the number headings start at
            // column 0 on the next row.
            string head = page.IsPrintSubNoNewLine ? "品名\n" : PrintText.GetPrintText("品名", page.NameWidth);
            if (page.IsPrintPrice) head += PrintText.GetPrintNum("单价", page.PriceWidth);
            if (page.IsPrintQty) head += PrintText.GetPrintNum(page.IsPrintUnit ? "数量单位" : "数量", page.QtyWidth);
            if (page.IsPrintSumMoney) head += PrintText.GetPrintNum("金额", page.SumMoneyWidth);
            line(head.TrimEnd());
            foreach (pos_detail d in details ?? new List<pos_detail>())
                ItemLines(sb, d, page);
            line(rule);

            decimal qty = (details ?? new List<pos_detail>()).Sum(d => d.item_qty);
            decimal amt = (details ?? new List<pos_detail>()).Sum(d => d.sale_amt);
            decimal org = (details ?? new List<pos_detail>()).Sum(d => d.org_prc * d.item_qty);
            // Pay types 04 and 05 are treated as rounding. They are left out of the payment lines
            // and added to ml_amt to form the rounding total.
            List<pos_pay> payLst = (pays ?? new List<pos_pay>()).Where(p => p.pay_type != "04" && p.pay_type != "05").ToList();
            decimal round = (pays ?? new List<pos_pay>()).Where(p => p.pay_type == "04" || p.pay_type == "05").Sum(p => p.pay_amt ?? 0) + (master.ml_amt ?? 0);
            // The received amount includes change: payments of 98.6 with change 1.4 print as 100
            // received.
            decimal paid = payLst.Sum(p => p.pay_amt ?? 0) + zhaol;
            // The amount due uses master.pay_amt when present, otherwise the sum of the line
            // amounts.
            decimal due = master.pay_amt ?? amt;
            if (page.IsPrintSumQty) line("数量合计：" + Qty(qty, page));
            if (page.IsPrintOrgAmount) line("原价金额：" + Num(org, page));
            // The discount is the original value minus the sale amount, summed over all lines.
            if (page.IsPrintYouHuiPrice) line("优惠金额：" + Num(org - amt, page));
            if (page.IsPrintRoundAmt) line("抹零金额：" + Num(round, page));
            line("应收金额：" + Num(due, page));
            foreach (pos_pay p in payLst)
            {
                DataRow way = BizPay.GetPayWay(p.pay_way);
                line((way == null ? p.pay_way : way["pay_name"].ToStringEx()) + "：" + Num(p.pay_amt ?? 0, page));
                // When there is no trade number, the card number is printed instead.
                if (page.IsPrintPayNo) item("  交易号", string.IsNullOrEmpty(p.trade_no) ? p.card_no : p.trade_no);
            }
            line("实收金额：" + Num(paid, page));
            line("找零：" + Num(zhaol, page));

            if (changeDetail != null && changeDetail.Count > 0)
            {
                line(rule);
                line("换购退回商品：");
                foreach (pos_detail d in changeDetail)
                    ItemLines(sb, d, page);
                line("原单金额：" + Num(totalAmt, page));
            }

            if (vipInfo != null)
            {
                line(rule);
                string card = string.IsNullOrEmpty(vipInfo.card_no) ? vipInfo.vip_no : vipInfo.card_no;
                // Masking keeps up to three leading and the last four characters, so 1234567890123
                // prints as 123******0123. Cards of 5 to 7 characters come out unmasked because
                // the kept prefix fills the gap. Cards of 4 characters or fewer are not touched.
                if (page.IsPrintVipCard && page.IsPrintPartVipNo && card != null && card.Length > 4)
                    card = card.Substring(0, Math.Min(3, card.Length - 4)).PadRight(card.Length - 4, '*') + card.Substring(card.Length - 4);
                if (page.IsPrintVipCard) item("会员卡号", card);
                if (page.IsPrintVipName) item("会员名称", vipInfo.vip_name);
                if (page.IsPrintVipStore) line("储值余额：" + Num(vipInfo.spare_amt ?? 0, page));
                if (page.IsPrintThisVipIntegral) line("本次积分：" + Num((details ?? new List<pos_detail>()).Sum(d => d.vip_integral ?? 0), page));
                if (page.IsPrintVipIntegral) line("积分余额：" + Num(vipInfo.vip_integral ?? 0, page));
            }
            if (page.IsPrintRemark) item("备注", master.pos_memo);
            line(rule);
            // 1002 企业电话、1003 备忘信息、1004 提示信息、1005 谢谢惠顾
            foreach (string key in new[] { "1002", "1003", "1004", "1005" })
                opt(BizSystem.GetValue(key, false));
            // The footer shows the Windows Forms application's product name.
            if (page.IsPrintSoftName) opt(Center(System.Windows.Forms.Application.ProductName, page.PageWidth));
            return sb.ToString();
        }

        /// <summary>
        /// 一个商品的打印行：货号、条码、品名，单价、数量（单位）、金额，原价与折让或折扣率
        /// </summary>
        static void ItemLines(StringBuilder sb, pos_detail d, SetupPrintPageSet page)
        {
            // One query per line fetches the sub number and unit. A missing item prints both as
            // empty.
            DataTable dt = DbHelper.Query("SELECT item_subno, unit_no FROM bi_item WHERE item_id = ?", d.item_id);
            string subno = dt.Rows.Count > 0 ? dt.Rows[0]["item_subno"].ToStringEx() : "";
            string unit = dt.Rows.Count > 0 ? dt.Rows[0]["unit_no"].ToStringEx() : "";
            string barcode = d.item_barcode ?? "";
            // A long barcode keeps only its last PrintBarcodeLen characters. A PrintBarcodeLen of
            // 0 disables trimming.
            if (page.PrintBarcodeLen > 0 && barcode.Length > page.PrintBarcodeLen) barcode = barcode.Substring(barcode.Length - page.PrintBarcodeLen);
            string name = "";
            if (page.isPrintSubno) name += PrintText.GetPrintText(subno, page.SubnoWidth);
            if (page.IsPrintBarcode) name += PrintText.GetPrintText(barcode, page.BarcodeWidth);
            name += d.item_name;
            string str;
            // When the name goes on its own line, the numbers follow on the next line. In new-line
            // mode they start with no indent. When the name was only too wide, they are indented
            // by NameWidth spaces so the columns stay aligned.
            if (page.IsPrintSubNoNewLine || (page.IsPrintNameFeedLine && PrintText.GetPrintWidth(name) > page.NameWidth))
            {
                sb.Append(name.TrimEnd()).Append('\n');
                str = page.IsPrintSubNoNewLine ? "" : new string(' ', page.NameWidth);
            }
            else
            {
                str = PrintText.GetPrintText(name, page.NameWidth);
            }
            if (page.IsPrintPrice) str += PrintText.GetPrintNum(Num(d.sale_prc, page), page.PriceWidth);
            if (page.IsPrintQty) str += PrintText.GetPrintNum(Qty(d.item_qty, page) + (page.IsPrintUnit && unit != "" ? "/" + unit : ""), page.QtyWidth);
            if (page.IsPrintSumMoney) str += PrintText.GetPrintNum(Num(d.sale_amt, page), page.SumMoneyWidth);
            sb.Append(str.TrimEnd()).Append('\n');
            // The original-price line appears only when the original price differs from the sale
            // price and is not zero, which also keeps the rate division off zero. For example,
            // original 10, sale 8.5 and quantity 2 give an allowance of 3 or a rate of 85%.
            if (d.org_prc != d.sale_prc && d.org_prc != 0)
            {
                if (page.IsPrintOrgPrice)
                    sb.Append("原价：" + Num(d.org_prc, page) + "  折让：" + Num((d.org_prc - d.sale_prc) * d.item_qty, page)).Append('\n');
                else if (page.IsPrintDiscountRate)
                    sb.Append("原价：" + Num(d.org_prc, page) + "  折扣率：" + Math.Round(d.sale_prc * 100 / d.org_prc) + "%").Append('\n');
            }
        }

        static string Num(decimal d, SetupPrintPageSet page)
        {
            // In trim mode 12.50 prints as 12.5; otherwise it prints with two decimals, as 12.50.
            return d.ToString(page.IsTrimZero ? "0.##" : "0.00", CultureInfo.InvariantCulture);
        }

        static string Qty(decimal d, SetupPrintPageSet page)
        {
            // Quantities keep up to three decimals. 2 prints as 2 in trim mode or 2.00 otherwise,
            // and 1.235 prints as 1.235 in both modes.
            return d.ToString(page.IsTrimZero ? "0.###" : "0.00#", CultureInfo.InvariantCulture);
        }

        static string Center(string s, int width)
        {
            int pad = width - PrintText.GetPrintWidth(s);
            // Pads on the left only, by half the spare width: width 32 with a text width of 10
            // adds 11 spaces. Text at or over the width is returned unchanged.
            return pad > 0 ? new string(' ', pad / 2) + s : s;
        }

        /// <summary>
        /// 简体转繁体（Windows 的字符映射；不支持的平台原样返回）
        /// </summary>
        static string Traditional(string s)
        {
            try
            {
                // Any exception leaves the text unchanged, so the receipt still prints in
                // simplified characters.
                return Microsoft.VisualBasic.Strings.StrConv(s, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0x0804);
            }
            catch (Exception)
            {
                return s;
            }
        }
    }
}
