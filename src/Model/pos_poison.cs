/*
 * Pesticide residue check results tied to a sale sheet.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 农贸：农残检测记录，随销售单保存
    /// </summary>
    public class pos_poison
    {
        public string sheet_no { get; set; }
        public string check_no { get; set; }
        public string check_result { get; set; }
        public string check_memo { get; set; }
    }
}
