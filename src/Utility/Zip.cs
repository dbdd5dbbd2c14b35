using System;
using System.IO;
using System.IO.Compression;

namespace MILELOR.Utility
{
    /// <summary>
    /// 压缩包解压
    /// </summary>
    public static class Zip
    {
        /// <summary>
        /// 把压缩包解到目标文件夹，同名文件覆盖
        /// </summary>
        /// <param name="zipFile">压缩包</param>
        /// <param name="destDir">目标文件夹，没有时新建</param>
        /// <param name="baseDir">相对的压缩包名以此文件夹为准</param>
        /// <param name="ext">压缩格式，只有 zip</param>
        /// <param name="password">密码，System.IO.Compression 不解密，须为空</param>
        public static bool UnZip(string zipFile, string destDir, string baseDir, string ext, string password)
        {
            if (!string.Equals(ext, "zip", StringComparison.OrdinalIgnoreCase) || !string.IsNullOrEmpty(password))
                throw new NotSupportedException("只支持无密码的 zip");
            zipFile = Path.Combine(baseDir ?? "", zipFile);
            // Mono 下 FileStream 把反斜杠当分隔符（MONO_IOMAP），建文件夹时同样处理
            destDir = destDir.Replace('\\', Path.DirectorySeparatorChar);
            using (ZipArchive zip = new ZipArchive(File.OpenRead(zipFile)))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.Combine(destDir, entry.FullName);
                    if (entry.Name == "")
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream src = entry.Open())
                    using (FileStream dst = File.Create(path))
                        src.CopyTo(dst);
                }
            }
            return true;
        }
    }
}
