/*
 * Request that marks a delivery or pickup order done and links it to its sale sheet.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 外卖/自提订单完成：订单号、对应的销售单号
    /// </summary>
    public class pos_masterorderParam
    {
        public string sheet_no { get; set; }
        public string sale_sheet { get; set; }
        public string order_flag { get; set; }
        public string oper_date { get; set; }
        public int softid { get; set; }
    }
}
