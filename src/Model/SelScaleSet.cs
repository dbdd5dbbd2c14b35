/*
 * Holds the serial scale settings and the label scale's name and address. Every string starts as
 * "" rather than null, and every flag starts as false. Port, baud rate and weight digits are kept
 * as strings, so any user must parse them.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 电子秤设置
    /// </summary>
    public class SelScaleSet
    {
        /// <summary>秤型号</summary>
        public string scalgeName { get; set; } = "";
        /// <summary>稳定标志</summary>
        public string StateFlag { get; set; } = "";
        public string SerialPort { get; set; } = "";
        public string BaudRate { get; set; } = "";
        /// <summary>重量位数</summary>
        public string WeightNum { get; set; } = "";
        public bool IsAutoEnter { get; set; }
        public bool IsDouWeight { get; set; }
        /// <summary>连续称重</summary>
        public bool IsConWeight { get; set; }
        /// <summary>下发条码秤的名称与地址</summary>
        public string scalgeEBDownName { get; set; } = "";
        /// <summary>
        /// FrmScaleItem.Send reads this as host or host:port and refuses to connect when it is
        /// empty after trimming.
        /// </summary>
        public string ip { get; set; } = "";
    }
}
