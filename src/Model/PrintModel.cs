/*
 * Holds a flag and a message string; an unset reply reads as false with a null message.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 模板打印服务（bwWebDriveSrv）的应答
    /// </summary>
    public class PrintModel
    {
        public bool boolReturn { get; set; }
        public string message { get; set; }
    }
}
