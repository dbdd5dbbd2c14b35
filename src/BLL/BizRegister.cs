/*
 * Thin wrappers over PosProxy for the registration flow, plus one local update. GetEmpToken
 * returns the token that GetCheckCode, GetMobileCode and UpdateRegisterPassword take. The picture
 * code and SMS code obtained along the way are passed into the final reset. UpOperPwd only changes
 * the local sys_oper table.
 */
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Model.BrileNor;
using MILELOR.Cloud.POS.Transfer;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 注册服务：令牌、图形验证码、短信验证码、重置密码
    /// </summary>
    public class BizRegister
    {
        /// <summary>
        /// 代理商电话，oResult 为电话号码
        /// </summary>
        public Result GetTagentTel()
        {
            return PosProxy.Post("GetTagentTel", new { softid = SysPara.softid });
        }

        /// <summary>
        /// oResult 为令牌
        /// </summary>
        public Result GetEmpToken()
        {
            return PosProxy.Post("GetEmpToken", new { softid = SysPara.softid });
        }

        /// <summary>
        /// oResult 为该令牌的图形验证码文字
        /// </summary>
        public Result GetCheckCode(string token)
        {
            return PosProxy.Post("GetCheckCode", new { token });
        }

        /// <summary>
        /// 向注册手机发送短信验证码
        /// </summary>
        public Result GetMobileCode(string token, string checkCode, string mobile)
        {
            return PosProxy.Post("GetMobileCode", new { token, checkCode, mobile });
        }

        /// <summary>
        /// 核对后重置注册密码，oResult 为编码后的新密码
        /// </summary>
        public Result UpdateRegisterPassword(string token, string pictureCode, string mobile, string mobileCode, string jsonInfo)
        {
            return PosProxy.Post("UpdateRegisterPassword", new { token, pictureCode, mobile, mobileCode, jsonInfo });
        }

        /// <summary>
        /// 本地操作员密码
        /// </summary>
        public Result UpOperPwd(sys_operParam param)
        {
            int n = DbHelper.Execute("UPDATE sys_oper SET oper_pwd = ? WHERE oper_id = ?", param.oper_pw, param.oper_id);
            // Zero updated rows means no operator has that id. In that case bResult is false and
            // the message carries the id.
            return new Result { bResult = n > 0, errMsg = n > 0 ? "" : "操作员不存在:" + param.oper_id };
        }
    }
}
