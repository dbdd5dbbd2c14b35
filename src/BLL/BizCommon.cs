using MILELOR.Cloud.POS.DAL;
using System.Data;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 公共业务
    /// </summary>
    public class BizCommon
    {
        /// <summary>
        /// 模板打印可用的表字段说明（table_name, field_name, field_desc, data_type），单头在前，按字段顺序
        /// </summary>
        /// <param name="tableSet">Business、Food、Clothing、SelfService</param>
        public DataTable GetTabFieldDesc(string tableSet)
        {
            return DbHelper.Query("SELECT table_name, field_name, field_desc, data_type FROM sys_tab_field WHERE table_set = ? ORDER BY table_name DESC, field_sort", tableSet);
        }

        /// <summary>
        /// 付款方式是否启用（pos_payway.is_use = 1）
        /// </summary>
        public static bool GetPosPayWayIsUse(string payWay)
        {
            return DbHelper.Scalar("SELECT is_use FROM pos_payway WHERE pay_way = ?", payWay).ToStringEx() == "1";
        }
    }
}
