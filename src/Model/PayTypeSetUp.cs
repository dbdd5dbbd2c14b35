namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 支付方式设置
    /// </summary>
    public class PayTypeSetUp
    {
    }
}
