using System.Text;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 小票排版：按打印宽度（汉字占两格）对齐文本
    /// </summary>
    public static class Print
    {
        /// <summary>
        /// 打印宽度：ASCII 一格，其它两格
        /// </summary>
        public static int GetSubString(string text)
        {
            int w = 0;
            foreach (char c in text ?? "") w += c < 128 ? 1 : 2;
            return w;
        }

        /// <summary>
        /// 右对齐到 width 格（数字列），超长不截断
        /// </summary>
        public static string GetPrintNum(string text, int width)
        {
            text = text ?? "";
            int w = GetSubString(text);
            return w >= width ? text : new string(' ', width - w) + text;
        }

        /// <summary>
        /// 左对齐到 width 格，超长截断（文字列）
        /// </summary>
        public static string GetPrintText(string text, int width)
        {
            var sb = new StringBuilder();
            int w = 0;
            foreach (char c in text ?? "")
            {
                int cw = c < 128 ? 1 : 2;
                if (w + cw > width) break;
                sb.Append(c);
                w += cw;
            }
            return sb.Append(' ', width - w > 0 ? width - w : 0).ToString();
        }
    }
}
