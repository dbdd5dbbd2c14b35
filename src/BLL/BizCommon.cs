using MILELOR.Cloud.POS.DAL;
using System.Data;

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
    }
}
