namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 小票种类
    /// </summary>
    public enum PrintType
    {
        Normal
    }
}
