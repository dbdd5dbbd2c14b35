using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Model.BrileNor;

namespace MILELOR.Cloud.POS.BLL.BrileNor
{
    /// <summary>
    /// 微付账户（设置界面的下一个议题完成）
    /// </summary>
    public class BizBrileNor
    {
        public Result DTUpBwPay(sys_system_branchParam param)
        {
            return new Result { bResult = false, errMsg = "微付账户提交尚未实现" };
        }
    }
}
