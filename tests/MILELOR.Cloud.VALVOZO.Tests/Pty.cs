/*
 * Stands in for a serial device: socat creates a raw pseudo-terminal without echo, linked at Name
 * for the code under test, and copies everything written to it into a temp file, which Read and
 * Text return once it stops growing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 设备替身：socat 伪终端，程序一侧为当前目录下的 name（如 COM41），另一侧收到的字节记入临时文件
    /// </summary>
    public sealed class Pty : IDisposable
    {
        public readonly string Name;
        readonly string outFile = Path.GetTempFileName();
        readonly Process socat;

        public Pty(string name)
        {
            Name = name;
            File.Delete(name);
            socat = Process.Start(new ProcessStartInfo("socat", "-u pty,raw,echo=0,link=" + name + " OPEN:" + outFile + ",creat,append") { UseShellExecute = false });
            // Waits at most 60 × 50 ms = 3 s for socat to create the link, and returns even if the
            // link has not appeared by then.
            for (int i = 0; i < 60 && !File.Exists(name); i++) Thread.Sleep(50);
        }

        /// <summary>
        /// 收到的字节（等到不再增加）
        /// </summary>
        public byte[] Read()
        {
            long len = -1;
            for (int i = 0; i < 30; i++)
            {
                Thread.Sleep(100);
                long now = new FileInfo(outFile).Length;
                // Stops at the first poll that finds the same non-zero size as the last one, or
                // after 30 × 100 ms = 3 s.
                if (now > 0 && now == len) break;
                len = now;
            }
            return File.ReadAllBytes(outFile);
        }

        public string Text()
        {
            return MILELOR.Cloud.POS.Pub.Print.GBK.GetString(Read());
        }

        public void Dispose()
        {
            socat.Kill();
            socat.WaitForExit();
            File.Delete(Name);
            File.Delete(outFile);
        }
    }
}
