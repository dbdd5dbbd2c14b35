/*
 * Reads and writes the local item table bi_item. The list and count queries share one WHERE
 * builder so page contents and totals agree. SaveBiItem upserts items received from the server.
 * The check-data queries join branch stock and, when online, replace each stock figure with the
 * cloud value.
 */
using System.Collections.Generic;
using System.Linq;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 商品档案（bi_item）
    /// </summary>
    public class BizItemInfo
    {
        public bi_item GetItemInfo(string itemId)
        {
            // The id string is converted to an integer before binding. If nothing matches, the
            // result is null.
            return DbHelper.Query<bi_item>("SELECT * FROM bi_item WHERE item_id = ?", itemId.ToIntEx()).FirstOrDefault();
        }

        public bi_item GetItemInfoByBarcode(string barcode)
        {
            return DbHelper.Query<bi_item>("SELECT * FROM bi_item WHERE item_barcode = ?", barcode).FirstOrDefault();
        }

        /// <summary>
        /// 自动拆分商品的主商品，没有时返回 0
        /// </summary>
        public int GetAutoSplitInfo(int itemId)
        {
            return DbHelper.Scalar("SELECT parent_item_id FROM bi_item_split WHERE item_id = ?", itemId).ToIntEx();
        }

        /// <summary>
        /// 商品列表：按企业、主商品、类别（* 为全部）与条码/货号/名称筛选，按页取
        /// </summary>
        public List<bi_item> GetItemInfoList(bi_itemparam param)
        {
            var args = new List<object>();
            // ItemWhere adds its arguments first, so the limit and offset arguments must be
            // appended after it to line up with the two trailing placeholders.
            string sql = "SELECT * FROM bi_item" + ItemWhere(param, args) + " ORDER BY item_id LIMIT ? OFFSET ?";
            args.Add(param.pageSize);
            // pageIndex is 1-based, so page 3 with pageSize 20 skips 40 rows.
            args.Add((param.pageIndex - 1) * param.pageSize);
            return DbHelper.Query<bi_item>(sql, args.ToArray());
        }

        public int GetItemTotal(bi_itemparam param)
        {
            var args = new List<object>();
            return DbHelper.Scalar("SELECT COUNT(*) FROM bi_item" + ItemWhere(param, args), args.ToArray()).ToIntEx();
        }

        static string ItemWhere(bi_itemparam param, List<object> args)
        {
            // The company and parent filters are always applied. Their values are bound from
            // param.sortid and param.parent_no, in that order.
            string where = " WHERE softid = ? AND parent_no = ?";
            args.Add(param.sortid);
            args.Add(param.parent_no);
            if (!string.IsNullOrEmpty(param.itemCls) && param.itemCls != "*")
            {
                where += " AND cls_no LIKE ?";
                // Category is a prefix match, so class 01 also matches 0101 and 0102.
                args.Add(param.itemCls + "%");
            }
            if (!string.IsNullOrEmpty(param.sechkey))
            {
                where += " AND (item_barcode LIKE ? OR item_subno LIKE ? OR item_name LIKE ?)";
                // The key may appear anywhere in the barcode, sub number or name. The same wrapped
                // key is added three times, once per placeholder.
                string key = "%" + param.sechkey + "%";
                args.AddRange(new object[] { key, key, key });
            }
            return where;
        }

        /// <summary>
        /// 存入（或按 item_id 更新）服务器返回的商品；空字段保持表中原值或默认值
        /// </summary>
        public bool SaveBiItem(bi_item item)
        {
            var columns = DbHelper.Columns("bi_item");
            // Null properties are left out of both the insert and the update. On conflict they
            // keep the stored value; on a fresh insert they take the column default. Properties
            // with no matching column are ignored.
            var props = typeof(bi_item).GetProperties().Where(p => columns.Contains(p.Name) && p.GetValue(item) != null).ToList();
            string sql = "INSERT INTO bi_item (" + string.Join(", ", props.Select(p => p.Name)) + ") VALUES ("
                + string.Join(", ", props.Select(p => "?")) + ") ON CONFLICT (item_id) DO UPDATE SET "
                + string.Join(", ", props.Select(p => p.Name + " = excluded." + p.Name));
            // The ON CONFLICT clause needs item_id to be a unique key. The method returns true
            // when at least one row was inserted or updated.
            return DbHelper.Execute(sql, props.Select(p => p.GetValue(item)).ToArray()) > 0;
        }

        /// <summary>
        /// 盘点/采购选商品：企业的商品及本门店库存（联网时为云端的），按页取
        /// </summary>
        public List<PDPIItemInfo> GetCheckData(PDPIItemInfoParam param)
        {
            // The branch filter sits in the join condition rather than in WHERE, so items with no
            // stock row for that branch still appear, with stock 0.
            List<PDPIItemInfo> list = DbHelper.Query<PDPIItemInfo>("SELECT i.item_id AS itemId, i.softid AS softId, i.item_subno AS subNo, i.item_name AS itemName,"
                + " i.item_barcode AS barcode, i.item_size AS size, i.unit_no AS unit, IFNULL(s.stock_qty, 0) AS stock, i.in_prc AS inPrice,"
                + " i.sale_prc AS salePice FROM bi_item i LEFT JOIN bi_branch_stock s ON s.item_id = i.item_id AND s.branch_no = ?"
                + " WHERE i.softid = ? ORDER BY i.item_id LIMIT ? OFFSET ?",
                param.branchNo, param.softId, param.iPage, (param.iIndex - 1) * param.iPage);
            // 联网时库存数取云端的门店库存
            BizStock stock = new BizStock();
            if (SysPara.Net)
                foreach (PDPIItemInfo i in list)
                {
                    // This makes one server call per listed item. When a call fails, the local
                    // stock figure is kept.
                    Result r = stock.GetSerStockNum(i.itemId.ToString());
                    if (r.bResult) i.stock = r.oResult.ToDecimal();
                }
            return list;
        }

        public int GetCheckDataQty(PDPIItemInfoParam param)
        {
            // Uses the same softid filter as GetCheckData and no paging, so it gives the total for
            // the pager.
            return DbHelper.Scalar("SELECT COUNT(*) FROM bi_item WHERE softid = ?", param.softId).ToIntEx();
        }
    }
}
