namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 客显（最小实现，设备开发者替换）：只记下最后显示的内容
    /// </summary>
    public static class ShowDisplay
    {
        public static string[] LastShouKuan;
        public static string LastMLAmt;

        /// <summary>
        /// 应收、已收、待收、找零
        /// </summary>
        public static void SetDisShouKuan(bool isShow, string yinsamt, string yishouamt, string daishou, string zhaol)
        {
            LastShouKuan = isShow ? new[] { yinsamt, yishouamt, daishou, zhaol } : null;
        }

        public static void ShowMLAmt(string mlAmt)
        {
            LastMLAmt = mlAmt;
        }
    }
}
