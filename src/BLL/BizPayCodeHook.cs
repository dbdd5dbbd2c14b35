namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 付款码扫描钩子：结算窗体只创建它，不挂接
    /// </summary>
    public class BizPayCodeHook
    {
    }
}
