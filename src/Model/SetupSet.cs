namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台设置（Config.xml）
    /// </summary>
    public class SetupSet
    {
    }
}
