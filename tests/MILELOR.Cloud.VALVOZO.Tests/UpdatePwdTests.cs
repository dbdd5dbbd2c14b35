/*
 * Exercises the password-reset form against the running cloud stub. A captcha image and code
 * arrive with a token. A phone number plus the right captcha asks for an SMS code, and that code
 * lets the form reset the password stored for local operator 1001. Private fields and handlers are
 * reached by reflection, and what the stub would text to the phone is read from its console
 * output. Open must come after TestServer.Start, which sets the soft id that Open copies.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Clound.VALVOZO;
using Xunit;

namespace MILELOR.Cloud.VALVOZO.Tests
{
    /// <summary>
    /// 重置密码：令牌与图形验证码、短信验证码、重置后写入本地操作员 1001（注册手机见替身种子 register.sql）
    /// </summary>
    [Collection("pos")]
    public class UpdatePwdTests
    {
        const string Phone = "13800138000";

        public UpdatePwdTests()
        {
            TestDb.Fresh();
        }

        static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// 替身控制台上“发到手机”的最后一条内容（what: 验证码 / 新密码）
        /// </summary>
        static string Sms(TestServer srv, string what, int count = 1)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                MatchCollection m;
                // Keeps the message loop running with DoEvents and scans the output for lines that
                // text this phone the given word followed by digits. Once at least count such
                // lines exist, it returns the digits from the last one.
                lock (srv.Output) m = Regex.Matches(srv.Output.ToString(), "短信 -> " + Phone + ": " + what + " (\\d+)");
                if (m.Count >= count) return m[m.Count - 1].Groups[1].Value;
                Thread.Sleep(20);
            }
            // Null when there are not enough lines after 10 s.
            return null;
        }

        /// <summary>
        /// 短信验证码请求：等待框由工作线程关闭（保险：10 秒后由计时器关闭）
        /// </summary>
        static void AskSms(FrmUpdatePwd frm)
        {
            var guard = new System.Windows.Forms.Timer { Interval = 10000 };
            // If the worker thread never closes the wait form, this UI-thread timer closes the
            // first FrmWait it finds once 10 s have passed.
            guard.Tick += (s, e) => { foreach (Form f in Application.OpenForms) if (f is FrmWait) { f.Close(); break; } };
            guard.Start();
            Call(frm, "btnmobilecode_Click", null, EventArgs.Empty);
            guard.Dispose();
        }

        static FrmUpdatePwd Open()
        {
            // Copies the soft id that TestServer.Start set, so it must be opened after the stub
            // starts.
            var frm = new FrmUpdatePwd { soft_id = SysPara.softid };
            frm.Show();
            return frm;
        }

        [Fact]
        public void CaptchaIsShownAndRenewedOnClick()
        {
            using (var srv = TestServer.Start())
            using (FrmUpdatePwd frm = Open())
            {
                var pic = Get<PictureBox>(frm, "picValidCode");
                string token = Get<string>(frm, "token"), code = Get<string>(frm, "checkCode");
                Assert.NotNull(pic.Image);
                Assert.Matches("^\\d{4}$", code);
                var image = pic.Image;

                // A click fetches a new token and a new image.
                Call(frm, "picValidCode_Click", pic, EventArgs.Empty);
                Assert.NotEqual(token, Get<string>(frm, "token"));
                Assert.NotSame(image, pic.Image);
            }
        }

        [Fact]
        public void SmsCodeIsAskedOnlyWithPhoneAndRightCaptcha()
        {
            using (var srv = TestServer.Start())
            using (FrmUpdatePwd frm = Open())
            {
                var phone = Get<TextBoxEx>(frm, "txtRegMobile");
                var captcha = Get<TextBoxEx>(frm, "txtValidCode");
                var btn = Get<Bntex>(frm, "btnmobilecode");

                AskSms(frm);
                Assert.Equal("手机不能为空， 请确认!", MessageBoxEx.LastText);
                // The phone is padded with spaces, and the SMS later reaches the bare number.
                phone.Text = " " + Phone + " ";
                AskSms(frm);
                Assert.Equal("图形验证码不能为空， 请确认!", MessageBoxEx.LastText);

                // A wrong captcha is refused and replaced by a new one.
                string token = Get<string>(frm, "token");
                captcha.Text = "x";
                AskSms(frm);
                Assert.Equal(" 请输入正确的图形验证码!", MessageBoxEx.LastText);
                // A wrong captcha brings a fresh one, and the button stays enabled because no SMS
                // was sent.
                Assert.NotEqual(token, Get<string>(frm, "token"));
                Assert.True(btn.Enabled);

                // The right one (typed with a space) sends the SMS and starts the countdown.
                captcha.Text = Get<string>(frm, "checkCode") + " ";
                AskSms(frm);
                // Waits for the stub to log the text with the code.
                Assert.NotNull(Sms(srv, "验证码"));
                // The button stays disabled during the countdown, and one tick shows 60 seconds
                // left.
                Assert.False(btn.Enabled);
                Call(frm, "tmrCountdown_Tick", null, EventArgs.Empty);
                Assert.Equal("60秒", btn.ButtonText);
            }
        }

        [Fact]
        public void ResetWithTheSmsCodeWritesOperator1001Password()
        {
            using (var srv = TestServer.Start())
            using (FrmUpdatePwd frm = Open())
            {
                Get<TextBoxEx>(frm, "txtRegMobile").Text = " " + Phone;
                Get<TextBoxEx>(frm, "txtValidCode").Text = Get<string>(frm, "checkCode");
                AskSms(frm);
                string sms = Sms(srv, "验证码");
                var code = Get<TextBoxEx>(frm, "txtMoblieCode");

                // A wrong SMS code: the server's refusal is shown, nothing changes.
                code.Text = sms == "000000" ? "111111" : "000000";
                // The refusal text comes from the stub, and the local password stays empty.
                Call(frm, "UpdatePassword");
                Assert.Equal("重置密码失败手机验证码错误", MessageBoxEx.LastText);
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal("", DbHelper.Scalar("SELECT oper_pwd FROM sys_oper WHERE oper_id = '1001'"));

                code.Text = sms;
                Call(frm, "UpdatePassword");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                // The stored password is the one the stub texted.
                Assert.Equal(Sms(srv, "新密码"), DbHelper.Scalar("SELECT oper_pwd FROM sys_oper WHERE oper_id = '1001'"));

                // The SMS code is used up.
                Call(frm, "UpdatePassword");
                // Using the accepted code again is refused with the same message.
                Assert.Equal("重置密码失败手机验证码错误", MessageBoxEx.LastText);
            }
        }
    }
}
