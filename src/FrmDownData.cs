/*
 * Dialog that, once shown, downloads five tables in a fixed order on a worker task and shows
 * progress. A failure in any step, by result or by exception, stops the loop. The first error, or
 * a completion note, is shown before the form closes itself. Updates to the controls go back
 * through Invoke.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 数据下载：打开后依次把云端的商品、支付方式、系统参数、操作员及权限下载到本地库，显示进度，完成或失败后提示并关闭
    /// </summary>
    public class FrmDownData : Form
    {
        /// <summary>
        /// Each row pairs the table name passed to DownData with the label shown to the user; the
        /// row count is also the progress bar's maximum.
        /// </summary>
        static readonly string[,] Steps = { { "bi_item", "商品" }, { "pos_payway", "支付方式" }, { "sys_para", "系统参数" }, { "sys_oper", "操作员" }, { "sys_oper_right", "操作员权限" } };
        public Label lblMsg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 11F) };
        public ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 22, Maximum = Steps.GetLength(0) };

        public FrmDownData()
        {
            Text = "数据下载";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 120);
            Controls.Add(lblMsg);
            Controls.Add(bar);
            // Starting from Shown means the window handle exists before the worker calls Invoke.
            Shown += (s, e) => Task.Factory.StartNew(Down);
        }

        void Down()
        {
            string err = null;
            var biz = new BizDownData();
            for (int i = 0; i < Steps.GetLength(0) && err == null; i++)
            {
                string name = Steps[i, 1];
                Invoke(new Action(() => lblMsg.Text = "正在下载" + name + "..."));
                try
                {
                    Result r = biz.DownData(Steps[i, 0]);
                    if (!r.bResult) err = name + "下载失败:" + r.errMsg;
                }
                catch (Exception ex)
                {
                    Log.WriteLog(typeof(FrmDownData), ex);
                    err = name + "下载失败:" + ex.Message;
                }
                // The bar advances even for the failed step, because the loop condition is checked
                // only afterwards.
                int done = i + 1;
                Invoke(new Action(() => bar.Value = done));
            }
            Invoke(new Action(() =>
            {
                MessageBoxEx.Show(this, err ?? "数据下载完成");
                Close();
            }));
        }
    }
}
