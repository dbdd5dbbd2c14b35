/*
 * Handles quantity and amount edits on a sale line and counts how much of an item the open sale
 * already holds. ChangQty and ChangAmt both need "A0" approval before lowering a line. When the
 * terminal is networked, they check server stock for stock-controlled items. They then write the
 * new quantity and amount back to the UserItem, and a failed check returns false before the line
 * is touched. The stock check relies on GetItemQty, which, like GetMSQty and GetMoreQty, reads the
 * shared FrmSaleBrileNor.listUserItem, so that list must hold the current sale lines. GetGiveQty
 * separately turns a total quantity into a giveaway count in half units.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;
using MILELOR.Cloud.POS;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 窗体通用方法
    /// </summary>
    public class FrmCommonBrileNor : FrmCommon
    {
        #region 计算金额
        public static bool ChangQty(UserItem uItem, decimal qty, SellWay sellWay)
        {
            bool bRet = false;
            try
            {
                decimal dTotalAmt;
                decimal allqty = 0;

                // IsMoneyRudPriceAmt "2" turns on the amount rounding below. IsCheckStock "1"
                // blocks a line that is short of stock, "2" lets the cashier choose, and any other
                // value skips the stock check.
                string sIsMoneyRudPriceAmt = BizSystem.GetValue("IsMoneyRudPriceAmt", false);
                string sIsCheckStock = BizSystem.GetValue("IsCheckStock", false);

                // Lowering the quantity needs "A0" approval. The new quantity is compared with
                // the line's quantity without its sign, so return lines are checked too.
                if (qty < Math.Abs(uItem.item_qty))
                {
                    if (!AuthOper.Authorized("A0"))
                    {
                        return bRet;
                    }
                }
                #region 大于0
                // The stock check runs only online and skips items with cs_flag "05". Among the
                // rest, it covers only Sale and Exchange, never Return.
                if (SysPara.Net && (sIsCheckStock == "1" || sIsCheckStock == "2") && uItem.itemInfo.cs_flag != "05")
                {

                    //库存控制检查
                    if (uItem.itemInfo.stock_flag == "1" && (sellWay == SellWay.Sale || sellWay == SellWay.Exchange))
                    {
                        BizItemInfo bizItem = new BizItemInfo();
                        string sItemId = UtilityHandler.ToStringEx(uItem.itemInfo.item_id);
                        string sSubName = string.Empty;
                        // Unless the item has cs_flag "04", a non-zero auto-split id makes the
                        // stock lookup use that linked item's id, and its name is kept for the
                        // shortage message. The demand from GetItemQty is still counted by the
                        // line's own item id.
                        if (uItem.itemInfo.cs_flag != "04")
                        {
                            int autosplit = bizItem.GetAutoSplitInfo(uItem.itemInfo.item_id);
                            if (autosplit != 0)
                            {
                                sSubName = bizItem.GetItemInfo(UtilityHandler.ToStringEx(autosplit)) == null ? "" : bizItem.GetItemInfo(UtilityHandler.ToStringEx(autosplit)).item_name;
                                sItemId = autosplit.ToString();
                            }
                        }

                        BizStock stockBll = new BizStock();
                        Result res = new Result();
                        // The Fz trade keeps stock per colour and size, so that lookup also passes
                        // colorId and cmId.
                        if (SysPara.Trade == PosTrade.Fz)
                        {
                            res = stockBll.GetSerStockNumFZ(UtilityHandler.ToIntEx(sItemId), uItem.colorId, uItem.cmId);
                        }
                        else
                        {
                            res = stockBll.GetSerStockNum(sItemId);
                        }
                        if (res.bResult)
                        {
                            decimal dQty = 0;

                            allqty = UtilityHandler.ToDecimal(res.oResult);
                            if (uItem.unit_type == "A")
                            {
                                // GetItemQty still counts this line at its old quantity, without
                                // its sign, so only the increase is added. A line of 2 changed to
                                // 5, with another line of 3, gives 3 + 5 = 8.
                                dQty = GetItemQty(uItem) + (qty - Math.Abs(uItem.item_qty));
                            }
                            else if (uItem.unit_type == "B")
                            {
                                // A unit B line counts packs, so the change is scaled by
                                // unit_factor into base units: going from 2 to 3 packs of 6 adds
                                // 6.
                                dQty = GetItemQty(uItem) + uItem.itemInfo.unit_factor * (qty - Math.Abs(uItem.item_qty));
                            }
                            // Any other unit type leaves dQty at 0, so this check passes unless
                            // the stock figure is negative.
                            if (allqty < dQty)
                            {
                                if (sIsCheckStock == "1")
                                {
                                    if (!string.IsNullOrWhiteSpace(sSubName))
                                        MessageBoxEx.Show(string.Format("主商品[{0}] 库存不足", sSubName), "", false);
                                    else
                                        MessageBoxEx.Show("库存不足", "", false);

                                    bRet = false;
                                    return bRet;
                                }
                                // In mode "2" the cashier may accept the shortage, and Yes carries
                                // on to update the line.
                                DialogResult dr = MessageBoxEx.Show("库存不足，是否继续?", MessageBoxButtons.YesNo);
                                if (dr == DialogResult.Yes)
                                {
                                    bRet = true;
                                }
                                else
                                {
                                    bRet = false;
                                    return bRet;
                                }
                            }
                        }
                        else
                        {
                            // A failed stock lookup stops the change in either mode.
                            MessageBoxEx.Show("获取库存失败", "", false);
                            return bRet;
                        }
                    }
                }
                #endregion
                // Return lines are stored as negative quantities whatever sign the caller passed,
                // so the amount below comes out negative too.
                if (sellWay == SellWay.Return)
                    qty = -Math.Abs(qty);

                uItem.item_qty = qty;
                //防止计算后金额取消，改变价格不变
                dTotalAmt = uItem.sale_prc * uItem.item_qty;

                //POS售价到分位，金额到角位，零售单金额直接取消。
                if (sIsMoneyRudPriceAmt == "2")
                {
                    // round_amt follows each change: 0 when rounding leaves the amount as it is.
                    decimal di = BizPrice.GetPosdecimal(dTotalAmt);
                    if (di != dTotalAmt)
                    {
                        uItem.round_amt = dTotalAmt - di;
                    }
                    else
                        uItem.round_amt = 0;
                    dTotalAmt = di;
                }

                uItem.sale_amt = dTotalAmt;

                bRet = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and false is returned, and fields already set keep their
                // new values.
                Log.WriteLog(typeof(FrmCommon), ex);
            }

            return bRet;
        }

        /// <summary>
        /// 遍历当前条码登录的所有数量
        /// </summary>
        /// <param name="uItem"></param>
        /// <returns></returns>
        public static decimal GetItemQty(UserItem uItem)
        {
            decimal dRet = 0;

            // Reads the sale form's shared static list, so the line being edited is counted too
            // when it is in that list.
            List<UserItem> list = FrmSaleBrileNor.listUserItem;

            foreach (UserItem ui in list)
            {
                if (ui.itemInfo.itemcs_flag == "1")//组合子商品跳过
                    continue;

                // Fz also matches on colour and size. Unit A adds the quantity without its sign,
                // and unit B adds it times unit_factor, giving a total in base units: 2 of A plus
                // 1 of B with factor 6 gives 8. Lines of any other unit type are not counted.
                if (SysPara.Trade == PosTrade.Fz)
                {
                    if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.colorId == uItem.colorId && ui.cmId == uItem.cmId && ui.unit_type == "A")
                    {
                        dRet += Math.Abs(ui.item_qty);
                    }
                    if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.colorId == uItem.colorId && ui.cmId == uItem.cmId && ui.unit_type == "B")
                    {
                        dRet += Math.Abs(ui.item_qty) * ui.itemInfo.unit_factor;
                    }
                }
                else
                {
                    if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.unit_type == "A")
                    {
                        dRet += Math.Abs(ui.item_qty);
                    }
                    if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.unit_type == "B")
                    {
                        dRet += Math.Abs(ui.item_qty) * ui.itemInfo.unit_factor;
                    }
                }

            }

            return dRet;
        }

        public static bool ChangAmt(MILELOR.Cloud.POS.ControlEx.UserItem uItem, decimal saleAmt, SellWay sellWay)
        {
            bool bRet = false;

            try
            {
                decimal dQty = 0;
                decimal allqty = 0;//库存
                // The new quantity is derived from the amount: 30 at price 12 gives 2.5. With a
                // zero price the quantity becomes 0.
                if (uItem.sale_prc != 0)
                { dQty = saleAmt / uItem.sale_prc; }

                string sIsCheckStock = BizSystem.GetValue("IsCheckStock", false);

                // As in ChangQty, a smaller derived quantity needs "A0" approval.
                if (dQty < Math.Abs(uItem.item_qty))
                {
                    if (!AuthOper.Authorized("A0"))
                    {
                        return bRet;
                    }
                }
                // The minimum uses the new quantity, with a floor of 1. With lowsale_prc 8 and
                // quantity 3, unit A gives 24, and unit B with factor 6 gives 144.
                decimal minAmt = dQty < 1 ? 1 : dQty;
                decimal lowSaleNum = 0;
                if (uItem.unit_type == "A")
                    lowSaleNum = uItem.itemInfo.lowsale_prc * minAmt;
                else if (uItem.unit_type == "B")
                    lowSaleNum = uItem.itemInfo.lowsale_prc * uItem.itemInfo.unit_factor * minAmt;


                // A lowsale_prc of 0 turns this minimum check off.
                if (saleAmt < lowSaleNum && lowSaleNum > 0)
                {
                    MessageBoxEx.Show("不能低于最低售价", "", false);
                    bRet = false;
                    return bRet;
                }
                // Unlike ChangQty, only IsCheckStock "1" is checked here, and only for Sale. There
                // is no auto-split lookup, and a shortage always blocks the change.
                if (SysPara.Net && sIsCheckStock == "1" && uItem.itemInfo.cs_flag != "05")
                {
                    //库存控制检查
                    if (uItem.itemInfo.stock_flag == "1" && sellWay == SellWay.Sale)
                    {
                        BizStock stockBll = new BizStock();
                        Result res = new Result();
                        if (SysPara.Trade == PosTrade.Fz)
                        {
                            res = stockBll.GetSerStockNumFZ(uItem.itemInfo.item_id, uItem.colorId, uItem.cmId);
                        }
                        else
                        {
                            res = stockBll.GetSerStockNum(UtilityHandler.ToStringEx(uItem.itemInfo.item_id));
                        }
                        if (res.bResult)
                        {
                            decimal dStockQty = 0;
                            allqty = UtilityHandler.ToDecimal(res.oResult);
                            if (uItem.unit_type == "A")
                            {
                                dStockQty = GetItemQty(uItem) + (dQty - Math.Abs(uItem.item_qty));
                            }
                            else if (uItem.unit_type == "B")
                            {
                                dStockQty = GetItemQty(uItem) + uItem.itemInfo.unit_factor * (dQty - Math.Abs(uItem.item_qty));
                            }
                            if (allqty < dStockQty)
                            {
                                MessageBoxEx.Show("库存不足", "", false);
                                bRet = false;
                                return bRet;
                            }
                        }
                        else
                        {
                            MessageBoxEx.Show("获取库存失败", "", false);
                            return bRet;
                        }
                    }
                }

                // Return makes both the quantity and the amount negative.
                if (sellWay == SellWay.Return)
                {
                    dQty = -Math.Abs(dQty);
                    saleAmt = -Math.Abs(saleAmt);
                }

                // IsChangeTotalPrice stays true once set. Otherwise it turns true only when the
                // new amount differs from the stored one, and GetMoreQty leaves such lines out.
                if (uItem.IsChangeTotalPrice)
                {
                    //已经改了一次了，不再去判定，直接赋值
                }
                else
                {
                    uItem.IsChangeTotalPrice = uItem.sale_amt != saleAmt;
                }

                // No rounding is applied here, so sale_amt keeps the amount as given (negated for
                // returns) and round_amt is left as it was.
                uItem.item_qty = dQty;
                uItem.sale_amt = saleAmt;

                bRet = true;
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmCommon), ex);
            }

            return bRet;
        }

        /// <summary>
        /// 遍历当前条码登录的所有数量
        /// </summary>
        /// <param name="uItem"></param>
        /// <returns></returns>
        public static decimal GetMSQty(UserItem uItem)
        {
            // Counts only unit A lines of the same item, and of the same colour and size in Fz,
            // without sign. Unlike GetItemQty, unit B lines are left out.
            decimal dRet = 0;

            List<UserItem> list = FrmSaleBrileNor.listUserItem;

            foreach (UserItem ui in list)
            {
                // A line is skipped when UtilityHandler.ToIntEx of its quantity differs from the
                // quantity. A fractional quantity such as 2.5, which an amount edit can produce,
                // is therefore not counted.
                if (UtilityHandler.ToIntEx(ui.item_qty) != ui.item_qty)
                {
                    continue;
                }

                if (ui.itemInfo.itemcs_flag == "1")
                    continue;

                if (SysPara.Trade == PosTrade.Fz)
                {
                    if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.colorId == uItem.colorId && ui.cmId == uItem.cmId && ui.unit_type == "A")
                    {
                        dRet += Math.Abs(ui.item_qty);
                    }
                }
                else
                {
                    if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.unit_type == "A")
                    {
                        dRet += Math.Abs(ui.item_qty);
                    }
                }

            }

            return dRet;
        }
        /// <summary>
        /// 特价商品，遍历当前条码登录的所有数量，但不包括改过总金额的
        /// </summary>
        /// <param name="uItem"></param>
        /// <returns></returns>
        public static decimal GetMoreQty(UserItem uItem)
        {
            // Matches by item_id alone, even in Fz, and counts unit A only. It skips lines whose
            // total was changed through ChangAmt.
            decimal dRet = 0;

            List<UserItem> list = FrmSaleBrileNor.listUserItem;

            foreach (UserItem ui in list)
            {
                if (ui.itemInfo.itemcs_flag == "1")
                    continue;

                if (ui.itemInfo.item_id == uItem.itemInfo.item_id && ui.unit_type == "A" && ui.IsChangeTotalPrice == false)
                {
                    dRet += Math.Abs(ui.item_qty);
                }
            }

            return dRet;
        }

        #endregion

        /// <summary>
        /// Gives one unit per three and rounds the remainder in steps. allQty/3 is formatted to two
        /// decimals and split at the point: a fraction above 0.7 adds 1, above 0.5 adds 0.5, and
        /// anything else adds nothing. 10 gives 3.33, so 3; 5 gives 1.67, so 1.5; 2.25 gives 0.75,
        /// so 1.
        /// </summary>
        public static decimal GetGiveQty(decimal allQty)
        {
            decimal dRet = 0;
            try
            {
                decimal giveNum = 0;//赠送数量

                decimal qty = allQty / 3;
                string strqty = qty.ToString("0.00");

                int dec = strqty.IndexOf(".");

                decimal qty_dec = UtilityHandler.ToDecimal("0." + strqty.Substring(dec + 1));//小数位
                decimal qty_int = UtilityHandler.ToDecimal(strqty.Substring(0, dec));//整数位

                if (qty_dec > 0 && qty_dec > UtilityHandler.ToDecimal(0.5))
                    giveNum = (qty_dec > UtilityHandler.ToDecimal(0.7) ? 1 : UtilityHandler.ToDecimal(0.5));

                dRet = qty_int + giveNum;

            }
            catch (Exception ex)
            {
                // On an exception only the message is logged, and 0 is returned.
                Log.WriteLog(typeof(FrmSaleBrileNor), ex.Message);
            }
            return dRet;
        }
    }
}
