using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace MILELOR.Utility
{
    /// <summary>
    /// 报文编码：DES 加解密（8 位密钥，Base64 文本）与 GZip 压缩
    /// </summary>
    public static class IOEDString
    {
        /// <summary>
        /// 加密请求内容
        /// </summary>
        public static string Request(string text, string key8)
        {
            using (var des = Des(key8))
            using (var enc = des.CreateEncryptor())
            {
                byte[] b = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(enc.TransformFinalBlock(b, 0, b.Length));
            }
        }

        /// <summary>
        /// 解密应答内容（Request 的逆运算）
        /// </summary>
        public static string Response(string text, string key8)
        {
            using (var des = Des(key8))
            using (var dec = des.CreateDecryptor())
            {
                byte[] b = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(b, 0, b.Length));
            }
        }

        static DES Des(string key8)
        {
            DES des = DES.Create();
            des.Key = des.IV = Encoding.ASCII.GetBytes(key8.Substring(0, 8));
            return des;
        }

        /// <summary>
        /// GZip 压缩，Base64 文本
        /// </summary>
        public static string CompressString(string text)
        {
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionMode.Compress))
            {
                byte[] b = Encoding.UTF8.GetBytes(text);
                gz.Write(b, 0, b.Length);
            }
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
