/*
 * Carries a registration phone number, an item_id and a softid as plain settable properties with
 * no checks.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 注册信息：重置密码时随请求发往注册服务
    /// </summary>
    public class DTRegisterInfo
    {
        public string reg_tel { get; set; }
        public string item_id { get; set; }
        public int softid { get; set; }
    }
}
