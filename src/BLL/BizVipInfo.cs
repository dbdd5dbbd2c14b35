using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 云端会员
    /// </summary>
    public class BizVipInfo
    {
        /// <summary>
        /// 按卡号（或会员号）查会员；查不到或调用失败时返回 null，errMsg 说明原因
        /// </summary>
        public vip_infoResult GetVipInfo(string cardNo, out string errMsg)
        {
            Result r = PosProxy.Post("GetVipInfo", new { softid = SysPara.softid, card_no = cardNo });
            errMsg = r.bResult ? null : r.errMsg;
            return r.bResult ? JsonHelp.ToObject<vip_infoResult>(r.oResult.ToStringEx()) : null;
        }
    
        /// <summary>
        /// 会员已签帐未还的金额（oResult）
        /// </summary>
        public Result SelectVipDebt(rp_vipdebtParam param)
        {
            return PosProxy.Post("SelectVipDebt", param);
        }
    }
}
