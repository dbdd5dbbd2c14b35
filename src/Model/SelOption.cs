using System.Collections.Generic;

namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 设置界面的选项列表（SelOption.xml）
    /// </summary>
    public class SelOption
    {
        /// <summary>串口小票打印机型号</summary>
        public List<string> Printer_serialPort { get; set; } = new List<string>();
        /// <summary>并口小票打印机型号</summary>
        public List<string> Printer_parallelport { get; set; } = new List<string>();
        /// <summary>电子秤型号</summary>
        public List<string> DveScale { get; set; } = new List<string>();
    }
}
