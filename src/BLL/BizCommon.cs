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
        /// 模板打印可用的表字段说明（table_name, field_name, field_desc, data_type）；字段表由模板打印的议题提供
        /// </summary>
        public DataTable GetTabFieldDesc(string tableSet)
        {
            var dt = new DataTable();
            foreach (var c in new[] { "table_name", "field_name", "field_desc", "data_type" }) dt.Columns.Add(c, typeof(string));
            return dt;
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
