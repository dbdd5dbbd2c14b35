/*
 * Modal list picker. The first option is preselected. Enter, double-click or the OK button all
 * call Pick, which raises BackSelValue with the chosen text and closes with OK. Esc or Cancel
 * closes without raising it, which a modal form reports as Cancel. A null or empty options list
 * gives an empty list on which Pick does nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MILELOR.Cloud.POS.Pub
{
    /// <summary>
    /// 选项窗体：列出一个选项列表，选中后由 BackSelValue 交回；取消不交回
    /// </summary>
    public class FrmSelOption : Form
    {
        public event Action<string> BackSelValue;
        public ListBox lstOption = new ListBox { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 14F), ItemHeight = 32, IntegralHeight = false };

        public FrmSelOption(List<string> options)
        {
            Text = "请选择";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 420);
            // The form sees Enter and Esc before the list does, because there is no AcceptButton
            // or CancelButton.
            KeyPreview = true;
            var pnl = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            var btnOk = new Button { Text = "确定", Size = new Size(100, 38), Location = new Point(60, 6) };
            var btnCancel = new Button { Text = "取消(Esc)", Size = new Size(100, 38), Location = new Point(200, 6) };
            pnl.Controls.Add(btnOk);
            pnl.Controls.Add(btnCancel);
            Controls.Add(lstOption);
            Controls.Add(pnl);
            if (options != null) lstOption.Items.AddRange(options.ToArray());
            // Preselecting lets Enter pick the first option right away.
            if (lstOption.Items.Count > 0) lstOption.SelectedIndex = 0;
            btnOk.Click += (s, e) => Pick();
            lstOption.DoubleClick += (s, e) => Pick();
            btnCancel.Click += (s, e) => Close();
            // Handles keys here, since this class derives from Form and not FrmBase.
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) Pick();
                else if (e.KeyCode == Keys.Escape) Close();
            };
        }

        /// <summary>
        /// 交回选中的选项并关闭
        /// </summary>
        public void Pick()
        {
            // Nothing to return, so the form stays open.
            if (lstOption.SelectedItem == null) return;
            // Raised before closing, so a handler runs while the form is still open.
            BackSelValue?.Invoke(lstOption.SelectedItem.ToString());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
