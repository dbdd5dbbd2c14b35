namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 电子秤设置（Config.xml）
    /// </summary>
    public class SelScaleSet
    {
        /// <summary>秤型号</summary>
        public string scalgeName { get; set; }
        /// <summary>串口，如 COM1</summary>
        public string SerialPort { get; set; }
        public string BaudRate { get; set; }
        /// <summary>稳定标志（力度一体机）</summary>
        public string StateFlag { get; set; }
        /// <summary>重量加倍</summary>
        public bool IsDouWeight { get; set; }
        /// <summary>重量小数位</summary>
        public string WeightNum { get; set; }
    }
}
