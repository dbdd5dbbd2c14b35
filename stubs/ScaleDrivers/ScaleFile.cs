// Stand-in: the vendor scale drivers (native DLLs) can't be had here. The EB* classes in this folder stand in for
// them and read the scale from a text file named by App.config "ScaleDriverFile": "<kg> <stable 1|0>", e.g. "1.250 1".
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MILELOR.Cloud.POS.Device
{
    static class ScaleFile
    {
        public static string Path
        {
            get
            {
                string f = ConfigurationManager.AppSettings["ScaleDriverFile"];
                return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(f) ? "scale_weight.txt" : f);
            }
        }

        /// <summary>The device is there when its file is.</summary>
        public static bool Connected { get { return File.Exists(Path); } }

        /// <summary>One reading; a real driver answers at about ten readings a second.</summary>
        public static bool Read(ref bool stable, ref decimal kg, ref string msg)
        {
            Thread.Sleep(100);
            try
            {
                string[] f = File.ReadAllText(Path).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                decimal w;
                if (f.Length < 2 || !decimal.TryParse(f[0], NumberStyles.Number, CultureInfo.InvariantCulture, out w))
                {
                    msg = "读数格式错误";
                    return false;
                }
                kg = w;
                stable = f[1] == "1";
                return true;
            }
            catch (IOException ex)
            {
                msg = ex.Message;
                return false;
            }
        }

        public static bool Read(bool opened, ref bool stable, ref decimal kg, ref string msg)
        {
            if (opened) return Read(ref stable, ref kg, ref msg);
            Thread.Sleep(100);
            msg = "端口未打开";
            return false;
        }
    }
}
