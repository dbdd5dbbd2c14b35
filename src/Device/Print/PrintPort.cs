/*
 * Writes raw command bytes to a device chosen by name. Names starting with COM go through a
 * 9600-baud SerialPort. Other names are opened as device files. SendRaw pushes the bytes into a
 * Windows print queue by printer name. Send and SendRaw catch every exception and return false
 * with a message instead of throwing, so callers only check the result.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace MILELOR.Cloud.POS.Device.Print
{
    /// <summary>
    /// 把指令字节写到设备：串口（COMn）、并口（LPTn）、设备文件，或驱动打印机的原始数据
    /// </summary>
    public static class PrintPort
    {
        /// <summary>
        /// A name counts as a port when, after trimming and upper-casing, it starts with COM, LPT
        /// or a slash; "com3" and " /dev/ttyS0" both qualify.
        /// </summary>
        public static bool IsPort(string name)
        {
            name = (name ?? "").Trim().ToUpper();
            return name.StartsWith("COM") || name.StartsWith("LPT") || name.StartsWith("/");
        }

        /// <summary>
        /// 写到端口；NONE 或空为未设置
        /// </summary>
        public static bool Send(string port, byte[] data, ref string errMsg)
        {
            port = (port ?? "").Trim();
            // Null, blank and "none" in any letter case all count as unset, and fail before any
            // device is touched.
            if (port == "" || port.ToUpper() == "NONE")
            {
                errMsg = "未设置端口";
                return false;
            }
            try
            {
                if (port.ToUpper().StartsWith("COM"))
                {
                    // Only the baud rate is set, so the other line settings keep SerialPort's
                    // defaults; a write that stalls fails after five seconds.
                    using (SerialPort sp = new SerialPort(port, 9600))
                    {
                        sp.WriteTimeout = 5000;
                        try
                        {
                            sp.Open();
                        }
                        catch (IOException) when (File.Exists(port))
                        {
                            // Mono 打不开伪终端（无 DTR/RTS 线）：当作设备文件写
                            WriteDevice(port, data);
                            // The data has already gone out through the file path, so returning
                            // here skips the serial write.
                            return true;
                        }
                        sp.Write(data, 0, data.Length);
                    }
                }
                else
                {
                    WriteDevice(port, data);
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = port + "：" + ex.Message;
                return false;
            }
        }

        static void WriteDevice(string port, byte[] data)
        {
            // On Windows the device is opened through CreateFile on the \\.\ path and the handle
            // is wrapped in a FileStream, which closes it when disposed; elsewhere the port name
            // is opened as an existing file.
            FileStream fs = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new FileStream(CreateFile(@"\\.\" + port, 0x40000000, 0, IntPtr.Zero, 3, 0, IntPtr.Zero), FileAccess.Write)
                : new FileStream(port, FileMode.Open, FileAccess.Write);
            using (fs)
            {
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// 驱动打印机：原始数据直接送打印队列（钱箱指令）
        /// </summary>
        public static bool SendRaw(string printerName, byte[] data, ref string errMsg)
        {
            IntPtr h = IntPtr.Zero;
            try
            {
                // A failed OpenPrinter is turned into an exception so the catch builds the
                // message, and the finally closes the handle only when one was obtained.
                if (!OpenPrinter(printerName, out h, IntPtr.Zero)) throw new IOException("打印机 " + printerName + " 不存在");
                DOCINFO di = new DOCINFO { pDocName = "RAW", pDataType = "RAW" };
                IntPtr p = Marshal.AllocHGlobal(data.Length);
                Marshal.Copy(data, 0, p, data.Length);
                // The && chain stops at the first failed spooler call, and a short write also
                // fails; e.g. 5 bytes sent with 3 reported written gives false.
                bool ok = StartDocPrinter(h, 1, di) && StartPagePrinter(h) && WritePrinter(h, p, data.Length, out int n) && n == data.Length;
                // The unmanaged copy is freed and the page and document are ended before the
                // result is checked, so a failed write still closes the job.
                Marshal.FreeHGlobal(p);
                EndPagePrinter(h);
                EndDocPrinter(h);
                if (!ok) throw new IOException("打印机 " + printerName + " 写入失败");
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
            finally
            {
                if (h != IntPtr.Zero) ClosePrinter(h);
            }
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);

        /// <summary>
        /// Fields are laid out in sequence as Unicode strings for StartDocPrinter at level 1;
        /// pOutputFile stays null.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        class DOCINFO
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool OpenPrinter(string name, out IntPtr h, IntPtr defaults);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool StartDocPrinter(IntPtr h, int level, [In] DOCINFO di);
        [DllImport("winspool.drv")]
        static extern bool StartPagePrinter(IntPtr h);
        [DllImport("winspool.drv")]
        static extern bool WritePrinter(IntPtr h, IntPtr data, int count, out int written);
        [DllImport("winspool.drv")]
        static extern bool EndPagePrinter(IntPtr h);
        [DllImport("winspool.drv")]
        static extern bool EndDocPrinter(IntPtr h);
        [DllImport("winspool.drv")]
        static extern bool ClosePrinter(IntPtr h);
    }
}
