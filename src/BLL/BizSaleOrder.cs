using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 外卖/自提订单（云端）
    /// </summary>
    public class BizSaleOrder
    {
        /// <summary>
        /// 订单完成：记下对应的销售单号
        /// </summary>
        public Result Update(pos_masterorderParam param)
        {
            return PosProxy.Post("UpdateSaleOrder", param);
        }
    
        /// <summary>
        /// 按订单号取未提货的订单；取不到时返回 null，errMsg 说明原因
        /// </summary>
        public pos_saleorder Get(string sheetNo, out string errMsg)
        {
            Result r = PosProxy.Post("GetSaleOrder", new { softid = SysPara.softid, sheet_no = sheetNo });
            errMsg = r.bResult ? null : r.errMsg;
            return r.bResult ? JsonHelp.ToObject<pos_saleorder>(r.oResult.ToStringEx()) : null;
        }
    }
}
