namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 视频（监控叠加）设置
    /// </summary>
    public class SetupVideoSet
    {
        public bool IsVideo { get; set; }
    }
}
