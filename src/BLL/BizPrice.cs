using System;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizPrice
    {
        /// <summary>
        /// 金额到元位，角分直接舍去
        /// </summary>
        public static decimal GetPosdecimal(decimal amount)
        {
            return Math.Truncate(amount);
        }
    }
}
