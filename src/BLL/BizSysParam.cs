using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 前台参数设置上传（设置界面的下一个议题完成）
    /// </summary>
    public class BizSysParam
    {
        public Result UploadSetupToServer(pos_setupbakParam param)
        {
            return new Result { bResult = false, errMsg = "参数上传尚未实现" };
        }
    }
}
