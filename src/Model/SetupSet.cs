namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台设置（Config.xml）
    /// </summary>
    public class SetupSet
    {
        public SetupMoneyBox setupMoneyBox = new SetupMoneyBox();
        public SetupPrintSet setupPrintSet = new SetupPrintSet();
        public SetupFoodSet setupFoodSet = new SetupFoodSet();
        public SetupVideoSet setupVideoSet = new SetupVideoSet();
    }
}
