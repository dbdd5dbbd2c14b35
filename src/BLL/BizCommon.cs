using MILELOR.Cloud.POS.DAL;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizCommon
    {
        /// <summary>
        /// 付款方式是否启用（pos_payway.is_use = 1）
        /// </summary>
        public static bool GetPosPayWayIsUse(string payWay)
        {
            return DbHelper.Scalar("SELECT is_use FROM pos_payway WHERE pay_way = ?", payWay).ToStringEx() == "1";
        }
    }
}
