namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 小票标题设置
    /// </summary>
    public class SetupPrintTitleSet
    {
    }
}
