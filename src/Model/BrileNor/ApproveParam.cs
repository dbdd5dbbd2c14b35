namespace MILELOR.Cloud.POS.Model.BrileNor
{
    /// <summary>
    /// 单据审核参数：type 为 pd（盘点）或 pi（采购入库）
    /// </summary>
    public class ApproveParam
    {
        public int softid { get; set; }
        public string type { get; set; }
        public string sheetNo { get; set; }
    }
}
