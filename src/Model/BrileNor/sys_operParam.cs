/*
 * Carries a softid, an operator id and a password string as settable properties.
 */
namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 操作员密码修改参数
    /// </summary>
    public class sys_operParam
    {
        public int softid { get; set; }
        public string oper_id { get; set; }
        public string oper_pw { get; set; }
    }
}
