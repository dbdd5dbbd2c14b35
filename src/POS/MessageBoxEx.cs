/*
 * Every Show overload fills in defaults and calls the six-parameter Show. The defaults are no
 * owner, an empty caption, the OK button, the Information icon and the first button. The overload
 * that takes buttons uses the Question icon. The core Show moves to the UI thread, records the
 * text in LastText and calls OnShow. It then logs the text and returns AutoAnswer, or shows a real
 * box. AutoAnswer, LastText and OnShow are static, so they apply to every prompt in the process.
 */
using System.Windows.Forms;

namespace MILELOR.Cloud.POS
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// 设置后不弹框，直接返回此答复（无人值守运行）
        /// </summary>
        public static DialogResult? AutoAnswer;
        /// <summary>
        /// 最后一次提示的内容
        /// </summary>
        public static string LastText;
        /// <summary>
        /// 每次提示时先调用（无人值守运行时查看提示；它抛出的异常交给调用方）
        /// </summary>
        public static System.Action<string> OnShow;

        public static DialogResult Show(string text)
        {
            return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, bool showCancel)
        {
            // showCancel true gives OK and Cancel, so the caller must check for Cancel.
            return Show(null, text, caption, showCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons)
        {
            // The only short overload that uses the Question icon, because it is meant for choices
            // such as YesNo.
            return Show(null, text, "", buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, bool showCancel)
        {
            return Show(owner, text, caption, showCancel ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(owner, text, "", buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // 工作线程上的提示交给界面线程显示（Mono 下工作线程上的消息框收不到输入）
            Control ui = owner as Control ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
            // From a worker thread the call runs again on the UI thread through Invoke. That
            // second call finds InvokeRequired false, so recording and logging happen once, on the
            // UI thread. With no owner and no open form, the box is shown on the current thread.
            if (ui != null && ui.InvokeRequired)
                return (DialogResult)ui.Invoke(new System.Func<DialogResult>(() => Show(owner, text, caption, buttons, icon, defaultButton)));
            // Set before OnShow and before AutoAnswer, so even auto-answered prompts are recorded.
            LastText = text;
            // If OnShow throws, nothing is logged, no box appears and the exception reaches the
            // caller.
            OnShow?.Invoke(text);
            MILELOR.Utility.Log.WriteDebug("提示:" + text);
            // Returned whatever buttons were asked for; for example, AutoAnswer Yes comes back
            // even from an OK-only box.
            if (AutoAnswer.HasValue)
                return AutoAnswer.Value;
            // With no owner, the box has no parent window.
            return owner == null ? MessageBox.Show(text, caption, buttons, icon, defaultButton)
                : MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
