using System.Data;
using System.Globalization;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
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

        /// <summary>
        /// 重量按设置的小数位（电子秤设置 WeightNum，默认 3 位）格式化，不带单位
        /// </summary>
        public static string FormatWeight(decimal kg)
        {
            string num = SysPara.Instance.SelScaleShow.WeightNum;
            return kg.ToString("F" + (string.IsNullOrEmpty(num) ? 3 : num.ToIntEx()), CultureInfo.InvariantCulture);
        }
    }
}
