using System;

namespace MILELOR.Utility
{
    public static class DateTimeEx
    {
        public static string GetNowDate { get { return DateTime.Now.ToString("yyyy-MM-dd"); } }

        public static string GetNowLongDate { get { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); } }
    }
}
