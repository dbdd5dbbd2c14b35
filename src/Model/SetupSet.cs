/*
 * Groups every front-end settings section under one object, which Program.Start loads from
 * Config.xml into SysPara.Instance. Each of the ten sections starts as a new default object, so a
 * freshly built SetupSet never has a null section.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台设置（Config.xml）
    /// </summary>
    public class SetupSet
    {
        public SetupMoneyBox setupMoneyBox { get; set; } = new SetupMoneyBox();
        public SetupOpSet setupOpSet { get; set; } = new SetupOpSet();
        public SetupPrintPageSet setupPrintPageSet { get; set; } = new SetupPrintPageSet();
        public SetupPrintSet setupPrintSet { get; set; } = new SetupPrintSet();
        public SetupPayInfo setupPayInfo { get; set; } = new SetupPayInfo();
        public SetupPrintTitleSet setupPrintTitleSet { get; set; } = new SetupPrintTitleSet();
        public SelScaleSet SelScaleShow { get; set; } = new SelScaleSet();
        public SetupFoodSet setupFoodSet { get; set; } = new SetupFoodSet();
        public SetupVideoSet setupVideoSet { get; set; } = new SetupVideoSet();
        public PayTypeSetUp PayTypeSetUp { get; set; } = new PayTypeSetUp();
    }
}
