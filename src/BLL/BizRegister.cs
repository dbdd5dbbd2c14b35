using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 注册服务（设置界面的下一个议题完成）
    /// </summary>
    public class BizRegister
    {
        /// <summary>
        /// 代理商电话，oResult 为电话号码
        /// </summary>
        public Result GetTagentTel()
        {
            return new Result { bResult = false, errMsg = "代理商电话查询尚未实现" };
        }
    }
}
