// Stand-in for the cloud back end (云端服务替身): the item master, reached through NetRequest (AddItem, ModItem).
using System.Collections.Generic;
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public static partial class Api
    {
        /// <summary>
        /// bi_item without item_id: stored under a new item_id; a barcode the enterprise already has is refused
        /// </summary>
        public static Result AddItem(JObject item)
        {
            string barcode = item.Value<string>("item_barcode") ?? "";
            long softid = item.Value<long>("softid");
            if (barcode.Trim().Length == 0)
                return Fail("条码不能为空");
            if (DbHelper.Scalar("SELECT item_id FROM bi_item WHERE softid = ? AND item_barcode = ?", softid, barcode) != null)
                return Fail("条码[" + barcode + "]已存在");
            var ins = Insert("bi_item", item, ItemColumns(item).Where(c => c != "item_id").ToList());
            DbHelper.Execute(ins.Key, ins.Value);
            return Ok(Rows("SELECT * FROM bi_item WHERE softid = ? AND item_barcode = ?", softid, barcode)[0]);
        }

        /// <summary>
        /// bi_item with its item_id: the enterprise's item is changed; a barcode of another item is refused
        /// </summary>
        public static Result ModItem(JObject item)
        {
            long id = item.Value<long>("item_id"), softid = item.Value<long>("softid");
            string barcode = item.Value<string>("item_barcode") ?? "";
            if (DbHelper.Scalar("SELECT item_id FROM bi_item WHERE item_id = ? AND softid = ?", id, softid) == null)
                return Fail("商品不存在");
            if (DbHelper.Scalar("SELECT item_id FROM bi_item WHERE softid = ? AND item_barcode = ? AND item_id <> ?", softid, barcode, id) != null)
                return Fail("条码[" + barcode + "]已存在");
            var cols = ItemColumns(item).Where(c => c != "item_id" && c != "softid").ToList();
            DbHelper.Execute("UPDATE bi_item SET " + string.Join(", ", cols.Select(c => c + " = ?")) + " WHERE item_id = ?",
                cols.Select(c => ((JValue)item[c]).Value).Concat(new object[] { id }).ToArray());
            return Ok(Rows("SELECT * FROM bi_item WHERE item_id = ?", id)[0]);
        }

        /// <summary>
        /// the item's fields that are columns of bi_item and carry a value
        /// </summary>
        static IEnumerable<string> ItemColumns(JObject item)
        {
            var columns = DbHelper.Columns("bi_item");
            return item.Properties().Where(p => columns.Contains(p.Name) && p.Value is JValue && ((JValue)p.Value).Value != null).Select(p => p.Name);
        }
    }
}
