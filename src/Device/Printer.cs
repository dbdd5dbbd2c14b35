namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 小票打印机（打印的议题完成）
    /// </summary>
    public static class Printer
    {
        public static bool Print(string title, string text, object image, ref string errMsg, bool isCut, object args)
        {
            errMsg = "打印尚未实现";
            return false;
        }
    }
}
