/*
 * Cloud order holding its member, item lines and online payments.
 */
using System.Collections.Generic;

namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 云端的外卖/自提订单：会员、商品行、已在线付的款（店宝贝卡券为 104，card_no 为券号）
    /// </summary>
    public class pos_saleorder
    {
        public string sheet_no { get; set; }
        public string vip_no { get; set; }
        /// <summary>
        /// Not initialized; may be null.
        /// </summary>
        public List<pos_detail> details { get; set; }
        public List<pos_pay> pays { get; set; }
    }
}
