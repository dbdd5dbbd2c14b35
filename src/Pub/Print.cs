/*
 * Lays out receipt text by printer width in GBK bytes: one column per ASCII character and two per
 * Chinese character.
 */
using System.Text;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 小票排版：宽度按打印机字符计（GBK，汉字占两格）
    /// </summary>
    public static class Print
    {
        public static readonly Encoding GBK = Encoding.GetEncoding(936);

        /// <summary>
        /// 字符串所占宽度（GBK 字节数）
        /// </summary>
        public static int GetPrintWidth(string s)
        {
            return string.IsNullOrEmpty(s) ? 0 : GBK.GetByteCount(s);
        }

        /// <summary>
        /// 文字左对齐到 width 宽，超出的截去
        /// </summary>
        public static string GetPrintText(string text, int width)
        {
            StringBuilder sb = new StringBuilder();
            int w = 0;
            foreach (char c in text ?? "")
            {
                // Width is measured per character, so the cut never splits a Chinese character.
                int cw = GetPrintWidth(c.ToString());
                if (w + cw > width) break;
                sb.Append(c);
                w += cw;
            }
            // For example, "苹果ab" at width 5 gives "苹果a", and "苹果" at width 3 gives "苹" plus one
            // space. A width of 0 or less gives an empty string.
            return sb.Append(' ', width - w < 0 ? 0 : width - w).ToString();
        }

        /// <summary>
        /// 数字右对齐到 width 宽，超出时原样返回
        /// </summary>
        public static string GetPrintNum(string text, int width)
        {
            text = text ?? "";
            int w = GetPrintWidth(text);
            // For example, "12.5" at width 8 gets four leading spaces; text wider than the width
            // is returned unchanged.
            return w >= width ? text : new string(' ', width - w) + text;
        }
    }
}
