/*
 * Prints a receipt with an optional title and header image. It either draws through a Windows
 * print driver or builds an ESC/POS byte stream and sends it to a serial or parallel port. Print
 * picks the path from the printer type in the settings. EscPos reads spacing, page width and title
 * and cut commands from the settings, Raster turns the image into a black-and-white bit image, and
 * Command turns a setting string into bytes. Exceptions on either path are logged and returned as
 * false with a message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using MILELOR.Cloud.POS.Device.Print;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using PrintText = MILELOR.Cloud.POS.Pub.Print;

namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 小票打印机（setupPrintSet）：驱动打印机、串口、并口或无
    /// </summary>
    public static class Printer
    {
        /// <summary>
        /// 打印一张：标题居中（大字指令），正文按行，img 为页头图片；isCut 时末尾发切纸指令
        /// </summary>
        /// <param name="printerName">空时用设置中的打印机</param>
        public static bool Print(string title, string text, Image img, ref string errMsg, bool isCut, string printerName)
        {
            SetupPrintSet set = SysPara.Instance.setupPrintSet;
            // A whitespace-only name counts as absent, so the printer from the settings is used.
            string name = string.IsNullOrWhiteSpace(printerName) ? set.PrinterName : printerName;
            try
            {
                switch (set.PrintType)
                {
                    case PrintMode.打印驱动:
                        // isCut is not passed on the driver path, so no cut command is sent there.
                        return DrivePrint(name, title, text, img, set.PrintLine, ref errMsg);
                    case PrintMode.串口打印机:
                    case PrintMode.并口打印机:
                        return PrintPort.Send(name, EscPos(title, text, img, isCut), ref errMsg);
                    default:
                        errMsg = "未设置打印机";
                        return false;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(Printer), ex);
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// ESC/POS 指令：初始化、行距、图片、居中大字标题、正文、走纸、切纸
        /// </summary>
        static byte[] EscPos(string title, string text, Image img, bool isCut)
        {
            SetupPrintPageSet page = SysPara.Instance.setupPrintPageSet;
            List<byte> b = new List<byte> { 0x1B, 0x40 };
            int line = SysPara.Instance.setupPrintSet.PrintLine;
            // ESC 3 takes a single byte, so the spacing is clamped to 255; zero or negative keeps
            // whatever spacing the ESC @ reset leaves.
            if (line > 0) b.AddRange(new byte[] { 0x1B, 0x33, (byte)Math.Min(line, 255) });
            // The image width limit is page width times 12 dots; e.g. PageWidth 32 gives 384 dots.
            if (img != null) b.AddRange(Raster(img, page.PageWidth * 12));
            if (!string.IsNullOrEmpty(title))
            {
                b.AddRange(new byte[] { 0x1B, 0x61, 1 });
                b.AddRange(Command(page.BigTItileCmd));
                b.AddRange(PrintText.GBK.GetBytes(title + "\n"));
                // After the title, the print mode and character size go back to 0 and alignment
                // back to left, so the body prints normally whatever the big-title command set.
                b.AddRange(new byte[] { 0x1B, 0x21, 0, 0x1D, 0x21, 0, 0x1B, 0x61, 0 });
            }
            b.AddRange(PrintText.GBK.GetBytes((text ?? "").Replace("\r\n", "\n")));
            // Feeds four lines so the last text clears the cutter before the optional cut command.
            b.AddRange(new byte[] { 0x1B, 0x64, 4 });
            if (isCut) b.AddRange(Command(page.CutPaperCmd));
            return b.ToArray();
        }

        /// <summary>
        /// 设置里的指令串："27,33,48" 或 "0x1B 0x21 0x30"
        /// </summary>
        public static byte[] Command(string cmd)
        {
            List<byte> b = new List<byte>();
            // Tokens are split on ASCII comma, space or full-width comma, and a 0x prefix means
            // hex, otherwise decimal. Tokens that fail to parse or exceed 255 are dropped
            // silently, so "27,300,0x21" yields 1B 21.
            foreach (string s in (cmd ?? "").Split(new[] { ',', ' ', '，' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    b.Add(s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToByte(s.Substring(2), 16) : byte.Parse(s));
                }
                catch (Exception)
                {
                }
            }
            return b.ToArray();
        }

        /// <summary>
        /// 图片转为 GS v 0 光栅位图（黑白，宽不超过 maxDots 点）
        /// </summary>
        static byte[] Raster(Image img, int maxDots)
        {
            // A non-positive maxDots falls back to 384. Height keeps the aspect ratio with integer
            // division; e.g. a 600×300 image at 384 dots becomes 384×192.
            int w = Math.Min(img.Width, maxDots <= 0 ? 384 : maxDots);
            int h = img.Height * w / img.Width;
            List<byte> b = new List<byte>();
            using (Bitmap bmp = new Bitmap(img, w, h))
            {
                // Each row takes wb bytes, with the width rounded up to whole bytes; width 100
                // gives 13 bytes, and the k loop leaves the last 4 bits blank.
                int wb = (w + 7) / 8;
                // The header is GS v 0 in mode 0, then the width in bytes and the height in dots,
                // each as low byte then high byte.
                b.AddRange(new byte[] { 0x1D, 0x76, 0x30, 0, (byte)(wb % 256), (byte)(wb / 256), (byte)(h % 256), (byte)(h / 256) });
                for (int y = 0; y < h; y++)
                    for (int x0 = 0; x0 < wb * 8; x0 += 8)
                    {
                        byte v = 0;
                        for (int k = 0; k < 8 && x0 + k < w; k++)
                        {
                            Color c = bmp.GetPixel(x0 + k, y);
                            // A pixel prints black when it is mostly opaque and R+G+B is below
                            // 384, about half of the 765 maximum; bit 7 is the leftmost pixel of
                            // the byte.
                            if (c.A > 127 && c.R + c.G + c.B < 384) v |= (byte)(0x80 >> k);
                        }
                        b.Add(v);
                    }
            }
            return b.ToArray();
        }

        /// <summary>
        /// 驱动打印机：System.Drawing.Printing 逐行绘制
        /// </summary>
        internal static bool DrivePrint(string printerName, string title, string text, Image img, int lineSpace, ref string errMsg)
        {
            using (PrintDocument doc = new PrintDocument())
            {
                bool valid = false;
                try
                {
                    doc.PrinterSettings.PrinterName = printerName;
                    // Validity needs a non-blank name and IsValid; any exception leaves valid
                    // false, which becomes the not-found message.
                    valid = !string.IsNullOrWhiteSpace(printerName) && doc.PrinterSettings.IsValid;
                }
                catch (Exception)
                {
                    // Mono 无 CUPS 时设置打印机名即抛出
                }
                if (!valid)
                {
                    errMsg = "打印机 " + printerName + " 不存在";
                    return false;
                }
                doc.DocumentName = title;
                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                doc.PrintController = new StandardPrintController();
                doc.PrintPage += (s, e) =>
                {
                    float y = 0;
                    float width = e.PageBounds.Width;
                    if (img != null)
                    {
                        float iw = Math.Min(img.Width, width);
                        // An image wider than the page is shrunk to page width, then centred, and
                        // y advances by its scaled height.
                        e.Graphics.DrawImage(img, (width - iw) / 2, 0, iw, img.Height * iw / img.Width);
                        y += img.Height * iw / img.Width;
                    }
                    using (Font big = new Font("宋体", 14, FontStyle.Bold))
                    using (Font f = new Font("宋体", 9))
                    {
                        if (!string.IsNullOrEmpty(title))
                        {
                            SizeF sz = e.Graphics.MeasureString(title, big);
                            e.Graphics.DrawString(title, big, Brushes.Black, Math.Max(0, (width - sz.Width) / 2), y);
                            y += sz.Height + lineSpace;
                        }
                        foreach (string l in (text ?? "").Replace("\r\n", "\n").Split('\n'))
                        {
                            e.Graphics.DrawString(l, f, Brushes.Black, 0, y);
                            // Each body line is drawn at the left edge, and y advances by the font
                            // height plus the configured line spacing.
                            y += f.GetHeight(e.Graphics) + lineSpace;
                        }
                    }
                };
                doc.Print();
            }
            // True means Print returned without throwing.
            return true;
        }
    }
}
