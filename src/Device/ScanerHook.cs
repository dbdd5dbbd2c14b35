namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 扫描枪键盘钩子：结算窗体只创建它，不挂接
    /// </summary>
    public class ScanerHook
    {
    }
}
