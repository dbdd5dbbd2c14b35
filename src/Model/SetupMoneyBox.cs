namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 钱箱、客显设备
    /// </summary>
    public class SetupMoneyBox
    {
        /// <summary>结账时总是打开钱箱</summary>
        public bool IsOpenMoneyBox { get; set; }
        /// <summary>钱箱接在打印机上</summary>
        public bool IsConPrinter { get; set; } = true;
        /// <summary>钱箱单独的端口，NONE 为无</summary>
        public string MoneyBoxPort { get; set; } = "NONE";
        /// <summary>客显设备</summary>
        public string SelecdGuestDvType { get; set; } = "";
        /// <summary>客显屏类型</summary>
        public string SeledShowDevice { get; set; } = "";
    }
}
