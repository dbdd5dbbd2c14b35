/*
 * Holds the bwPayNo and bwPayPwd account strings and linkTagMan, all starting as "" rather than
 * null.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 微付账户与代理商电话
    /// </summary>
    public class SetupPayInfo
    {
        public string bwPayNo { get; set; } = "";
        public string bwPayPwd { get; set; } = "";
        public string linkTagMan { get; set; } = "";
    }
}
