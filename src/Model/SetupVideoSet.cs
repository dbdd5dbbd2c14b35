namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 录像设置（结算用到的项；设置开发者完善）
    /// </summary>
    public class SetupVideoSet
    {
        public bool IsVideo;
    }
}
