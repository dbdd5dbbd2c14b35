namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 小票打印设置（结算用到的项；设置开发者完善）
    /// </summary>
    public class SetupPrintSet
    {
        public string PrinterName = "", TDPrintName = ""; public bool IsPrint, IsNormalPrint, IsTDPrint; public int TDPrintNum;
    }
}
