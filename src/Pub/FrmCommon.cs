namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 窗体通用方法的基类
    /// </summary>
    public class FrmCommon : FrmBase
    {
    }
}
