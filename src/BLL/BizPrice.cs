/*
 * Price helpers: truncating amounts to tenths, and looking up a branch-specific price by branch,
 * item and price type in bi_branch_price.
 */
using System;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizPrice
    {
        /// <summary>
        /// 金额到角位，分直接舍去（12.37 为 12.30，-12.37 为 -12.30）
        /// </summary>
        public static decimal GetPosdecimal(decimal amount)
        {
            // Truncate moves toward zero: 12.37 becomes 123.7, then 123, then 12.3. Negative
            // amounts keep their sign.
            return Math.Truncate(amount * 10) / 10;
        }

        /// <summary>
        /// 本门店的商品价（priceType 如 AS 零售价），没有时 bResult 为 false
        /// </summary>
        public static SalePriceRet GetbranchPrice(bi_item item, string priceType)
        {
            object price = DbHelper.Scalar("SELECT price FROM bi_branch_price WHERE branch_no = ? AND item_id = ? AND price_type = ?", SysPara.BranchNo, item.item_id, priceType);
            // Both a missing row and a NULL price return an empty SalePriceRet.
            return price == null || price is DBNull ? new SalePriceRet() : new SalePriceRet { bResult = true, Price = Convert.ToDecimal(price) };
        }
    }
}
