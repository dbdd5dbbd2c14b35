/*
 * Label print settings; the two strings start empty rather than null, and the flag starts false.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 生鲜：标签打印
    /// </summary>
    public class SetupFoodSet
    {
        public bool IsLabelPrint { get; set; }
        public string LabePrintMold { get; set; } = "";
        public string LabePrintName { get; set; } = "";
    }
}
