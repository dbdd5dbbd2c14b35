/*
 * NetRequest sends the member name as text, so renaming a member changes the request.
 */
namespace MILELOR.Cloud.POS.Transfer
{
    /// <summary>
    /// 加密调用（PosProxy.NetRequest）的业务名，服务器按名称分派
    /// </summary>
    public enum Condition
    {
        AddItem,
        ModItem
    }
}
