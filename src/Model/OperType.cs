/*
 * No explicit values are given, so 修改数量 is 0, 修改金额 1 and 修改优惠 2.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 录入框的用途
    /// </summary>
    public enum OperType
    {
        修改数量,
        修改金额,
        修改优惠
    }
}
