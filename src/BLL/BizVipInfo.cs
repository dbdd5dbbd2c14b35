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
    
        /// <summary>
        /// 会员储值付款：卡号与密码由云端核对，付的金额不超过储值减最低保留；成功时 oResult 为 pos_pay（vipin_id 流水号，pay_amt 付的金额）
        /// </summary>
        public Result VipSparePay(string cardNo, string vipPass, decimal amt, string sheetNo)
        {
            return BizPay.Paid(PosProxy.Post("VipSparePay", new { softid = SysPara.softid, card_no = cardNo, vip_pass = vipPass, pay_amt = amt, sheet_no = sheetNo }));
        }
    }
}
