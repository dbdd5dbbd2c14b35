/*
 * Keeps hotkey numbers for PLUs per group in pos_hotkey. GetHotKey returns a PLU's existing key or
 * proposes the next one in the group, SaveHotKey stores the assignment, and DelHotKey clears a
 * group so numbering restarts at 1.
 */
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 条码秤的热键（pos_hotkey）：下发电子秤界面给每个 PLU 一个热键，按组编号
    /// </summary>
    public class BizHotkey
    {
        /// <summary>
        /// 该组里 PLU 的热键；还没有时为组里的下一个
        /// </summary>
        public int GetHotKey(int grp, int pluNo)
        {
            object key = DbHelper.Scalar("SELECT key_no FROM pos_hotkey WHERE grp = ? AND plu_no = ?", grp, pluNo);
            // An empty group gives COALESCE(NULL, 0) + 1 = 1, and a group whose highest key is 7
            // gives 8. The proposed key is not reserved until SaveHotKey stores it.
            return key != null ? key.ToIntEx() : DbHelper.Scalar("SELECT COALESCE(MAX(key_no), 0) + 1 FROM pos_hotkey WHERE grp = ?", grp).ToIntEx();
        }

        public void SaveHotKey(int grp, int keyNo, int pluNo, string itemName)
        {
            DbHelper.Execute("INSERT OR REPLACE INTO pos_hotkey (grp, key_no, plu_no, item_name) VALUES (?, ?, ?, ?)", grp, keyNo, pluNo, itemName);
        }

        /// <summary>
        /// 删除一组热键，下次下发从 1 重新编号
        /// </summary>
        public Result DelHotKey(int grp)
        {
            return new Result { bResult = true, oResult = DbHelper.Execute("DELETE FROM pos_hotkey WHERE grp = ?", grp) };
        }
    }
}
