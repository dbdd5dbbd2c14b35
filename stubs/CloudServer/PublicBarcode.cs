// Stand-in for the cloud back end (云端服务替身): the public barcode library (bw_gds, seeded from seed/*.sql).
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// {barcode}: name, unit and size of a barcode in the public library (an empty list when unknown)
        /// </summary>
        public static Result GetBwGdsInfo(JObject body)
        {
            return Ok(Rows("SELECT item_name, unit_no, item_size FROM bw_gds WHERE barcode = ?", body.Value<string>("barcode") ?? ""));
        }
    }
}
