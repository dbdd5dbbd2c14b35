/*
 * oResult is typed object, so callers must cast it to whatever type the call stored there.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 调用结果
    /// </summary>
    public class Result
    {
        public bool bResult { get; set; }
        public object oResult { get; set; }
        public string errMsg { get; set; }
    }
}
