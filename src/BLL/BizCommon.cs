using System.Data;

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
    }
}
