/*
 * Settings for overlaying sale text on a video recorder; off by default.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 视频（监控叠加）设置
    /// </summary>
    public class SetupVideoSet
    {
        public bool IsVideo { get; set; }
        /// <summary>录像机字符叠加器的端口（COMn/LPTn）</summary>
        public string VideoPort { get; set; } = "NONE";
    }
}
