/*
 * Opens the cash drawer by sending one fixed pulse command, either to the drawer's own port or
 * through the receipt printer it is wired to, depending on the money-box and printer settings.
 * Every failure comes back as false with the reason in the message argument.
 */
using MILELOR.Cloud.POS.Device.Print;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 钱箱（setupMoneyBox）：接在小票打印机上，或用自己的端口
    /// </summary>
    public static class Cashbox
    {
        /// <summary>ESC p 0 25 250：钱箱脚 2 脉冲</summary>
        static readonly byte[] Kick = { 0x1B, 0x70, 0x00, 0x19, 0xFA };

        public static bool Open(ref string message)
        {
            SetupMoneyBox box = SysPara.Instance.setupMoneyBox;
            SetupPrintSet set = SysPara.Instance.setupPrintSet;
            // When the drawer is not wired to the printer, the printer settings are ignored and
            // the drawer port alone decides the result.
            if (!box.IsConPrinter)
                return PrintPort.Send(box.MoneyBoxPort, Kick, ref message);
            switch (set.PrintType)
            {
                case PrintMode.打印驱动:
                    return PrintPort.SendRaw(set.PrinterName, Kick, ref message);
                case PrintMode.串口打印机:
                case PrintMode.并口打印机:
                    return PrintPort.Send(set.PrinterName, Kick, ref message);
                default:
                    message = "钱箱接在打印机上，但未设置打印机";
                    return false;
            }
        }
    }
}
