using System.Collections.Generic;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Model.BrileNor;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Cloud.POS.BLL.BrileNor
{
    /// <summary>
    /// 前台上传云端的单据；微付账户
    /// </summary>
    public class BizBrileNor
    {
        /// <summary>
        /// 门店的微付钱包账户提交到云端，账号与密码核对通过后绑定到门店
        /// </summary>
        public Result DTUpBwPay(sys_system_branchParam param)
        {
            return PosProxy.Post("DTUpBwPay", param);
        }

        /// <summary>
        /// 上传库存盘点单
        /// </summary>
        public Result UpdataPD(pd_master master, List<pd_detail> details)
        {
            return PosProxy.Post("UpdataPD", new { master, details });
        }

        /// <summary>
        /// 上传采购入库单
        /// </summary>
        public Result UpdataPI(pi_master master, List<pi_detail> details)
        {
            return PosProxy.Post("UpdataPI", new { master, details });
        }

        /// <summary>
        /// 审核单据，云端随之改库存
        /// </summary>
        public Result ApproveSheet(ApproveParam param)
        {
            return PosProxy.Post("ApproveSheet", param);
        }
    }
}
