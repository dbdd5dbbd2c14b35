namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台设置（Config.xml）
    /// </summary>
    public class SetupSet
    {
        public SelScaleSet SelScaleShow { get; set; } = new SelScaleSet();
    }
}
