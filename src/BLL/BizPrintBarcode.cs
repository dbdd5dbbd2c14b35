/*
 * Prints one food label per portion of each order line. The text for each label is built per copy.
 * For a port printer, every label is appended as TSPL commands and the whole batch is sent once at
 * the end, GBK-encoded. For a driver printer, each label prints at once and the first failure
 * stops the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Device.Print;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using PrintText = MILELOR.Cloud.POS.Pub.Print;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 餐饮标签（setupFoodSet）：每份商品一张，写店名、品名、第几份、价格、口味备注与单号。
    /// LabePrintName 为端口（COMn/LPTn）时发 TSPL 指令，否则为驱动打印机；LabePrintMold 为标签尺寸“宽*高”毫米
    /// </summary>
    public static class BizPrintBarcode
    {
        public static bool Print(List<pos_detail> details, pos_master master, ref string msg)
        {
            SetupFoodSet set = SysPara.Instance.setupFoodSet;
            string[] size = (set.LabePrintMold ?? "").Split('*', 'x', 'X');
            // A size such as 60*40 or 60x40 is parsed. Anything else, or a part that is not
            // positive, falls back to 40 by 30 mm.
            int w = size.Length == 2 && size[0].ToIntEx() > 0 ? size[0].ToIntEx() : 40;
            int h = size.Length == 2 && size[1].ToIntEx() > 0 ? size[1].ToIntEx() : 30;
            string shop = BizSystem.GetValue("1001", false);
            string sheetNo = master == null ? (details.FirstOrDefault()?.sheet_no ?? "") : master.sheet_no;
            StringBuilder tspl = new StringBuilder();
            foreach (pos_detail d in details)
            {
                // 称重商品（非整数量）一张；整数量每份一张
                int copies = d.item_qty == Math.Floor(d.item_qty) && d.item_qty > 0 ? (int)d.item_qty : 1;
                // Quantity 3 prints labels 1/3, 2/3 and 3/3, each showing the unit price. A
                // quantity of 0.456, or zero, prints a single label showing the line amount and
                // the quantity.
                for (int i = 1; i <= copies; i++)
                {
                    string[] lines =
                    {
                        shop,
                        d.item_name + "  " + i + "/" + copies,
                        "￥" + (copies > 1 ? d.sale_prc : d.sale_amt).TryMath() + (copies > 1 ? "" : "  " + d.item_qty.ToString("0.###")),
                        (d.sale_memo ?? "").Trim(','),
                        sheetNo + " " + DateTime.Now.ToString("HH:mm")
                    };
                    if (PrintPort.IsPort(set.LabePrintName))
                    {
                        // 203 dpi：每毫米 8 点，五行平分标签高度
                        tspl.AppendFormat("SIZE {0} mm,{1} mm\r\nGAP 2 mm,0 mm\r\nCLS\r\n", w, h);
                        // Rows start at dot 8 and use integer division on k times the usable
                        // height. For a 30 mm label, 224 usable dots give y = 8, 52, 97, 142, 187.
                        // Double quotes become single quotes because the TSPL text argument is
                        // itself quoted.
                        for (int k = 0; k < lines.Length; k++)
                            tspl.AppendFormat("TEXT 16,{0},\"TSS24.BF2\",0,1,1,\"{1}\"\r\n", 8 + k * (h * 8 - 16) / lines.Length, lines[k].Replace("\"", "'"));
                        tspl.Append("PRINT 1,1\r\n");
                    }
                    else if (!Printer.DrivePrint(set.LabePrintName, "", string.Join("\n", lines), null, 0, ref msg))
                    {
                        return false;
                    }
                }
            }
            // When no TSPL was queued (a driver printer, or no details), nothing is sent and the
            // result is true.
            return tspl.Length == 0 || PrintPort.Send(set.LabePrintName, PrintText.GBK.GetBytes(tspl.ToString()), ref msg);
        }
    }
}
