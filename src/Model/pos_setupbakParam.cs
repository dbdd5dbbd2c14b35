/*
 * Uploads a backup of the front-end settings text per branch and till.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 前台参数设置备份（上传）
    /// </summary>
    public class pos_setupbakParam
    {
        public string branch_no { get; set; }
        public string jh_no { get; set; }
        public int softid { get; set; }
        public string setup_txt { get; set; }
    }
}
