namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 钱箱（最小实现，设备开发者替换）：未接钱箱时不动作
    /// </summary>
    public static class Cashbox
    {
        public static bool Open(ref string message)
        {
            message = "钱箱未就绪";
            return false;
        }
    }
}
