using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 前台参数设置上传
    /// </summary>
    public class BizSysParam
    {
        /// <summary>
        /// setup_txt 为压缩后的 Config.xml，云端按机号保存
        /// </summary>
        public Result UploadSetupToServer(pos_setupbakParam param)
        {
            return PosProxy.Post("UploadSetupToServer", param);
        }
    }
}
