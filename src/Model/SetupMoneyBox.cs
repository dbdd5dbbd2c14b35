namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 钱箱设置（结算用到的项；设置开发者完善）
    /// </summary>
    public class SetupMoneyBox
    {
        public bool IsOpenMoneyBox, IsConPrinter; public string MoneyBoxPort = "NONE";
    }
}
