// Stand-in for the cloud back end (云端服务替身): branch stock (ic_stock).
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {softid, branch_no, item_id}: the branch's stock of the item, every colour and size; no row is 0
        /// </summary>
        public static Result GetStockNum(JObject body)
        {
            return Ok(DbHelper.Scalar("SELECT COALESCE(SUM(stock_qty), 0) FROM ic_stock WHERE softid = ? AND branch_no = ? AND item_id = ?",
                body.Value<long>("softid"), body.Value<string>("branch_no"), body.Value<long>("item_id")));
        }

        /// <summary>
        /// {softid, branch_no, item_id, color_id, cm_id}: the stock of one colour and size (clothing trade)
        /// </summary>
        public static Result GetStockNumFZ(JObject body)
        {
            return Ok(DbHelper.Scalar("SELECT COALESCE(SUM(stock_qty), 0) FROM ic_stock WHERE softid = ? AND branch_no = ? AND item_id = ? AND color_id = ? AND cm_id = ?",
                body.Value<long>("softid"), body.Value<string>("branch_no"), body.Value<long>("item_id"), body.Value<long>("color_id"), body.Value<long>("cm_id")));
        }
    }
}
