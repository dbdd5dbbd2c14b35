using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 下发电子秤界面的热键（设置界面的下一个议题完成）
    /// </summary>
    public class BizHotkey
    {
        public Result DelHotKey(int grp)
        {
            return new Result { bResult = false, errMsg = "热键重置尚未实现" };
        }
    }
}
