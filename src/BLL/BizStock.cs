using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 云端库存
    /// </summary>
    public class BizStock
    {
        public Result GetSerStockNum(string itemId)
        {
            return PosProxy.Post("GetStockNum", new { softid = SysPara.softid, branch_no = SysPara.BranchNo, item_id = itemId });
        }

        public Result GetSerStockNumFZ(int itemId, int colorId, int cmId)
        {
            return PosProxy.Post("GetStockNumFZ", new { softid = SysPara.softid, branch_no = SysPara.BranchNo, item_id = itemId, color_id = colorId, cm_id = cmId });
        }
    }
}
