namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 餐饮标签设置（结算用到的项；设置开发者完善）
    /// </summary>
    public class SetupFoodSet
    {
        public bool IsLabelPrint; public string LabePrintMold = "", LabePrintName = "";
    }
}
