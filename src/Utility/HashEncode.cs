using System.Security.Cryptography;
using System.Text;

namespace MILELOR.Utility
{
    public static class HashEncode
    {
        /// <summary>
        /// 密码编码的 DES 密钥（服务器以同一密钥编码）
        /// </summary>
        internal const string PwdKey = "BwPwdKey";

        /// <summary>
        /// 解码服务器发来的密码（IOEDString 的 DES 密文）
        /// </summary>
        public static string DePwd(string text)
        {
            return IOEDString.Response(text, PwdKey);
        }

        /// <summary>
        /// UTF-8 文本的 MD5，32 位小写十六进制
        /// </summary>
        public static string GetMD5(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
