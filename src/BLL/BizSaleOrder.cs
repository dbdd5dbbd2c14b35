using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;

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
    }
}
