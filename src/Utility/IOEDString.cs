using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace MILELOR.Utility
{
    /// <summary>
    /// 字符串压缩
    /// </summary>
    public static class IOEDString
    {
        /// <summary>
        /// UTF-8 文本 GZip 压缩后转 Base64
        /// </summary>
        public static string CompressString(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress))
                    gz.Write(data, 0, data.Length);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
