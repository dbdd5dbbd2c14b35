using System;
using System.Globalization;

namespace MILELOR.Utility
{
    /// <summary>
    /// 类型转换：无法转换时返回默认值，不抛异常
    /// </summary>
    public static class UtilityHandler
    {
        public static string ToStringEx(this object o)
        {
            return o == null || o is DBNull ? string.Empty : Convert.ToString(o, CultureInfo.InvariantCulture);
        }

        public static int ToIntEx(this object o)
        {
            try
            {
                string s = ToStringEx(o).Trim();
                if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
                return o is IConvertible && decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? Convert.ToInt32(d) : 0;
            }
            catch (OverflowException)
            {
                return 0;
            }
        }

        public static decimal ToDecimal(this object o)
        {
            if (o is decimal d) return d;
            if (o is double f) return (decimal)f;
            return decimal.TryParse(ToStringEx(o).Trim(), NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out decimal r) ? r : 0;
        }

        public static decimal TryDecimal(object o)
        {
            return ToDecimal(o);
        }

        /// <summary>
        /// 金额格式化为两位小数
        /// </summary>
        public static string TryMath(this decimal d)
        {
            return ToStrForMat(d, "0.00");
        }

        public static string ToStrForMat(decimal d, string format)
        {
            return d.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
