using System.Collections.Generic;
using System.Linq;
using MILELOR.Cloud.POS.Device.Print;

namespace MILELOR.Cloud.POS.Device.Cash
{
    /// <summary>
    /// 收银台 8 位 LED 客显：ESC s n 亮指示灯（'1' 单价 '2' 总计 '3' 收款 '4' 找零，'0' 全灭），
    /// ESC Q A 数字 CR 显示金额，CLR 清屏
    /// </summary>
    public static class GuestDisplay
    {
        public const char 总计 = '2', 收款 = '3', 找零 = '4';

        public static bool Show(string port, char lamp, string amount, ref string errMsg)
        {
            List<byte> b = new List<byte> { 0x0C, 0x1B, 0x73, (byte)lamp, 0x1B, 0x51, 0x41 };
            b.AddRange((amount ?? "").Where(c => char.IsDigit(c) || c == '.' || c == '-').Take(9).Select(c => (byte)c));
            b.Add(0x0D);
            return PrintPort.Send(port, b.ToArray(), ref errMsg);
        }

        public static bool Clear(string port, ref string errMsg)
        {
            return PrintPort.Send(port, new byte[] { 0x0C, 0x1B, 0x73, (byte)'0' }, ref errMsg);
        }
    }
}
