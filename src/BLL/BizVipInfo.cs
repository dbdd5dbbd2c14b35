using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 会员（云端）
    /// </summary>
    public class BizVipInfo
    {
        /// <summary>
        /// 会员已签帐未还的金额（oResult）
        /// </summary>
        public Result SelectVipDebt(rp_vipdebtParam param)
        {
            return PosProxy.Post("SelectVipDebt", param);
        }
    }
}
