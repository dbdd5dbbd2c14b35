/*
 * Drives a password-reset dialog. On load it fetches a token and a captcha text from BizRegister
 * and draws the captcha into the picture box, and every later request reuses both values from
 * fields. Asking for an SMS code checks the typed captcha, starts a sixty-second countdown on the
 * button and calls the service on a background thread behind a modal wait form. Confirming
 * validates the three boxes, then runs UpdatePassword on a pool thread. That method resets the
 * password on the server and, on success, writes the returned password to the local operator
 * record before closing the dialog with OK.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;
using System.Threading.Tasks;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmUpdatePwd : FrmBase
    {
        /// <summary>
        /// Set by the caller before the form is shown and copied into both the reset request and
        /// the local operator update; it stays 0 if the caller never sets it.
        /// </summary>
        public int soft_id = 0;

        /// <summary>
        /// Shared by the SMS and reset flows: each flow creates a new wait form here, and CloseWait
        /// later closes it from the worker side.
        /// </summary>
        private Form frmwait = null;

        BizRegister bizRegister = new BizRegister();
        /// <summary>
        /// Overwritten on every GetCheckCode, so refreshing the captcha also replaces the token
        /// that the later SMS and reset calls send.
        /// </summary>
        string token = string.Empty;//编码
        string checkCode = string.Empty;//验证码
        string mobileCode = string.Empty;//手机验证码
        ValidCode code = new ValidCode();

        /// <summary>
        /// Seconds left on the SMS button countdown; every path that stops the countdown puts it
        /// back to 60.
        /// </summary>
        int time = 60;

        public FrmUpdatePwd()
        {
            InitializeComponent();
        }

        private void FrmUpdatePwd_Load(object sender, EventArgs e)
        {

            try
            {
                // If either fetch fails the picture stays empty, and the user can click it to
                // retry through picValidCode_Click.
                if (GetCheckCode())
                    picValidCode.Image = System.Drawing.Image.FromStream(code.CreateCheckCodeImage(checkCode));
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), ex.Message);
            }
        }

        private bool GetCheckCode()
        {
            Result rET = new Result();
            try
            {
                // The captcha is requested with the token just received, so the token must be
                // fetched first.
                rET = bizRegister.GetEmpToken();// Token 
                if (!rET.bResult)
                {
                    MessageBoxEx.Show("获取Token失败!");
                    return false;
                }
                token = rET.oResult.ToStringEx();
                //获取验证码（图形验证码、短信验证码）
                rET = bizRegister.GetCheckCode(token);
                if (!rET.bResult)
                {
                    MessageBoxEx.Show("获取图形验证码失败!");
                    return false;
                }
                checkCode = rET.oResult.ToStringEx();
                return true;
            }
            catch (Exception e)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), e.Message);
            }
            // Reached only after an exception has been logged, so the caller keeps the old image.
            return false;
        }


        private void btnmobilecode_Click(object sender, EventArgs e)
        {
            Result rRet = new Result();
            try
            {
                // Mobile and captcha are read here on the UI thread and captured by the worker
                // below, so the worker never touches the controls.
                string mobile = txtRegMobile.Text.Trim();
                if (string.IsNullOrWhiteSpace(mobile))
                {
                    MessageBoxEx.Show("手机不能为空， 请确认!");
                    return;
                }
                string typedCode = txtValidCode.Text.Trim();
                if (string.IsNullOrWhiteSpace(typedCode))
                {
                    MessageBoxEx.Show("图形验证码不能为空， 请确认!");
                    return;
                }
                // The comparison is case-sensitive. A mismatch fetches a new token and image, so
                // the same captcha cannot be tried twice.
                if (!typedCode.Equals(checkCode))
                {
                    MessageBoxEx.Show(" 请输入正确的图形验证码!");
                    picValidCode_Click(null, null);
                    txtValidCode.Focus();
                    return;
                }
                // The countdown starts before the request. The failure branch below resets the
                // same four pieces of state as the countdown's own reset in tmrCountdown_Tick.
                tmrCountdown.Enabled = true;
                btnmobilecode.Enabled = false;
                frmwait = new FrmWait("加载中，请稍等...");
                // Invoke called from the UI thread runs the delegate at once, so the worker thread
                // is already started when ShowDialog below is reached.
                Invoke(new ThreadStart(() =>
                {
                    //执行获取手机验证码的逻辑
                    new Thread(() =>
                    {
                        rRet = bizRegister.GetMobileCode(token, typedCode, mobile);
                        // The wait form is closed before the result is shown; CloseWait marshals
                        // the Close to the UI thread because this runs on the worker.
                        CloseWait(frmwait);
                        Invoke(new ThreadStart(() =>
                        {
                            if (!rRet.bResult)
                            {
                                lblMsg.Text = "获取手机号验证码失败!" + rRet.errMsg;
                                btnmobilecode.Enabled = true;
                                btnmobilecode.ButtonText = "获取验证码";
                                tmrCountdown.Enabled = false;
                                time = 60;
                            }
                            else
                                lblMsg.Text = "";
                        }));
                    })
                    { IsBackground = true }.Start();
                }));

                // ShowDialog blocks here until the worker closes the form; the check skips showing
                // a form that has already been disposed.
                if (frmwait != null && !frmwait.IsDisposed)
                {
                    frmwait.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), ex.Message);
            }
        }

        /// <summary>
        /// Checks that the three boxes are not empty and then compares the captcha. It does not
        /// check the SMS code itself, which is only sent to the server in UpdatePassword. A captcha
        /// mismatch refreshes the image in the same way as in the SMS flow.
        /// </summary>
        private bool Verification()
        {
            if (string.IsNullOrWhiteSpace(txtRegMobile.Text))
            {
                MessageBoxEx.Show("手机号为空，请确认!");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtValidCode.Text))
            {
                MessageBoxEx.Show("图形验证码为空，请确认!");
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtMoblieCode.Text))
            {
                MessageBoxEx.Show("手机验证码为空，请确认!");
                return false;
            }
            if (!txtValidCode.Text.Trim().Equals(checkCode))
            {
                MessageBoxEx.Show(" 请输入正确的图形验证码!");
                picValidCode_Click(null, null);
                txtValidCode.Focus();
                return false;
            }
            return true;
        }

        private void picValidCode_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetCheckCode())
                {
                    // The replaced captcha image is released.
                    System.Drawing.Image old = picValidCode.Image;
                    picValidCode.Image = System.Drawing.Image.FromStream(code.CreateCheckCodeImage(checkCode));
                    old?.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), ex.Message);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (Verification())
                {
                    frmwait = new FrmWait("加载中，请稍等...");
                    // BeginInvoke queues ShowDialog, so this handler returns and the task below
                    // starts. The modal wait form then blocks the rest of the dialog until
                    // UpdatePassword closes it in its finally block.
                    BeginInvoke(new ThreadStart(delegate ()
                    {
                        if (!frmwait.IsDisposed)
                            frmwait.ShowDialog();
                    }));

                    new Task(new Action(() =>
                    {
                        UpdatePassword();
                    })).Start();
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), ex.Message);
            }
        }


        private void UpdatePassword()
        {
            try
            {

                // The boxes are read on the UI thread; this runs on a pool thread.
                string mobile = (string)Invoke(new Func<string>(() => txtRegMobile.Text.Trim()));//手机号
                Result rRet = new Result();
                MILELOR.Cloud.POS.Model.BrileNor.DTRegisterInfo info = new MILELOR.Cloud.POS.Model.BrileNor.DTRegisterInfo()
                {
                    reg_tel = mobile,
                    item_id = "20",
                    softid = soft_id
                };
                // The serialized info goes to the server together with the token, both codes and
                // the mobile number in the single reset call below.
                string jsonInfo = JsonHelp.ToString(info);

                //密码修改
                mobileCode = (string)Invoke(new Func<string>(() => txtMoblieCode.Text.Trim()));
                string pictureCode = (string)Invoke(new Func<string>(() => txtValidCode.Text.Trim()));
                rRet = bizRegister.UpdateRegisterPassword(token, pictureCode, mobile, mobileCode, jsonInfo);

                if (rRet.bResult)
                {
                    // The server returns the new password in encoded form; it is decoded before it
                    // is stored for the local operator.
                    string pwd = HashEncode.DePwd(rRet.oResult.ToStringEx());

                   
                    //成功后，根据返回数据，更新登录密码
                    MILELOR.Cloud.POS.Model.BrileNor.sys_operParam oper = new MILELOR.Cloud.POS.Model.BrileNor.sys_operParam()
                    {
                        softid = soft_id,
                        oper_id = "1001",
                        oper_pw = pwd
                    };
                    rRet = bizRegister.UpOperPwd(oper);
                    // DialogResult is set to OK only when both the server reset and the local
                    // update succeed.
                }
                // The dialog result and the message belong to the UI thread.
                Invoke(new ThreadStart(delegate ()
                {
                    if (rRet.bResult)
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    else
                        MessageBoxEx.Show(this, "重置密码失败" + rRet.errMsg);
                }));
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), ex.Message);
            }
            finally
            {
                // Runs on success, failure and exception alike, so the modal wait form opened by
                // btnUpdate_Click is always asked to close.
                CloseWait(frmwait);
            }
        }

        /// <summary>
        /// 关闭等待框
        /// </summary>
        private void CloseWait(Form frm)
        {
            try
            {
                // Called from worker threads as well as the UI thread. A null form is ignored, and
                // any exception from Close is swallowed.
                if (InvokeRequired)
                {
                    Invoke(new ThreadStart(delegate ()
                    {
                        if (frm != null)
                            frm.Close();
                    }));
                }
                else
                {
                    if (frm != null)
                        frm.Close();
                }
            }
            catch
            {
            }


        }


        /// <summary>
        /// 快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmUpdatePwd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.F1:
                        // F1 goes through the same handler as a button click, with a null sender
                        // that the handler does not read.
                        btnUpdate_Click(null, null);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog(typeof(FrmUpdatePwd), ex.Message);
            }
        }

        private void bntClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// With the 1000 ms interval, the first tick shows "60秒" and leaves time at 59. The 60th
        /// tick shows "1秒" and leaves 0. The 61st tick takes the reset branch and re-enables the
        /// button.
        /// </summary>
        private void tmrCountdown_Tick(object sender, EventArgs e)
        {
            if (time <= 0)
            {
                btnmobilecode.Enabled = true;
                btnmobilecode.ButtonText = "获取验证码";
                tmrCountdown.Enabled = false;
                time = 60;
            }
            else
            {
                btnmobilecode.ButtonText = string.Format("{0}秒", time);
                time--;
            }
        }
    }
}
