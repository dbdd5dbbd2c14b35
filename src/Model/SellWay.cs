/*
 * Defines the selling mode with explicit values 1 to 4. Each alias, such as Valid, 退货 or 换购退货,
 * equals its main member, so a switch cannot list an alias and that member as separate cases.
 * Change stands alone at 4.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 销售方式；同义的名字是同一个值
    /// </summary>
    public enum SellWay
    {
        /// <summary>销售</summary>
        Sale = 1,
        Valid = Sale,
        /// <summary>退货</summary>
        Return = 2,
        NoValid = Return,
        退货 = Return,
        退款 = Return,
        /// <summary>换购：新销售先收原单金额，并保存原单的退货单</summary>
        Exchange = 3,
        换购 = Exchange,
        换购退货 = Exchange,
        /// <summary>按普通销售收款</summary>
        Change = 4
    }
}
