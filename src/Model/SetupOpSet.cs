/*
 * Holds customer display options: flags, two path strings that start empty, and DisPaly_X and
 * DisPaly_Y, which start at 0.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 通用设置：客显
    /// </summary>
    public class SetupOpSet
    {
        public bool IsUserDis { get; set; }
        public bool IsShowItemPic { get; set; }
        public bool IsShowItemOrg { get; set; }
        public bool IsShowSelfImg { get; set; }
        public string SelfImgUrl { get; set; } = "";
        public bool IsShowMedia { get; set; }
        public string MediaPath { get; set; } = "";
        public int DisPaly_X { get; set; }
        public int DisPaly_Y { get; set; }
    }
}
