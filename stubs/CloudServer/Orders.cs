// Stand-in for the cloud back end (云端服务替身): online orders picked up at the till (自提订单).
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {softid, sheet_no}: an open order with its lines and its payments made online (coupons are pay way 104,
        /// card_no the coupon number)
        /// </summary>
        public static Result GetSaleOrder(JObject body)
        {
            long softid = body.Value<long>("softid");
            string sheet = body.Value<string>("sheet_no");
            var order = Rows("SELECT sheet_no, vip_no, order_flag FROM pos_masterorder WHERE softid = ? AND sheet_no = ?", softid, sheet).FirstOrDefault();
            if (order == null) return Fail("订单不存在");
            if ((string)order["order_flag"] != "0") return Fail("订单已提货");
            order["details"] = Rows("SELECT item_id, item_barcode, item_name, item_qty, sale_prc, sale_amt FROM pos_detailorder WHERE softid = ? AND sheet_no = ? ORDER BY flow_id", softid, sheet);
            order["pays"] = Rows("SELECT pay_way, pay_type, pay_amt, card_no, pay_memo FROM pos_payorder WHERE softid = ? AND sheet_no = ?", softid, sheet);
            return Ok(order);
        }

        /// <summary>
        /// {softid, sheet_no, sale_sheet, order_flag, oper_date}: the order picked up, with the till's sale sheet
        /// </summary>
        public static Result UpdateSaleOrder(JObject body)
        {
            if (DbHelper.Execute("UPDATE pos_masterorder SET order_flag = ?, sale_sheet = ?, oper_date = ? WHERE softid = ? AND sheet_no = ? AND order_flag = '0'",
                body.Value<string>("order_flag"), body.Value<string>("sale_sheet"), body.Value<string>("oper_date"), body.Value<long>("softid"), body.Value<string>("sheet_no")) == 0)
                return Fail("订单不存在或已提货");
            return Ok(body.Value<string>("sheet_no"));
        }
    }
}
