using System;
using System.IO;
using System.Windows.Forms;

namespace MILELOR.Utility
{
    /// <summary>
    /// 日志：写在程序目录的 log 文件夹
    /// </summary>
    public static class Log
    {
        static readonly object locker = new object();

        public static void WriteDebug(string msg)
        {
            Write("DEBUG", msg);
        }

        public static void WriteDebug(Type type, Exception ex)
        {
            Write("DEBUG", type + " " + ex);
        }

        public static void WriteLog(Type type, Exception ex)
        {
            Write("ERROR", type + " " + ex);
        }

        public static void WriteLog(Type type, string msg)
        {
            Write("INFO", type + " " + msg);
        }

        static void Write(string level, string msg)
        {
            try
            {
                string dir = Path.Combine(Application.StartupPath, "log");
                lock (locker)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " [" + level + "] " + msg + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
