/*
 * Dialog for choosing a barcode scale model and its network address, prefilled from the current
 * scale settings. Only OK copies the controls into the public fields and returns DialogResult.OK.
 * Closing any other way leaves the fields at the values from the settings. The dialog does not
 * write the settings back itself.
 */
using System.Drawing;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 选择下发的条码秤：型号与网络地址（ip 或 ip:端口，见 FrmScaleItem）。取消时交回原来的设置
    /// </summary>
    public class FrmEbDown : Form
    {
        public static readonly string[] Models = { "大华TM条码秤", "顶尖LS2条码秤", "寺冈SM条码秤" };

        public string scalgeEBDownName;
        public string ip;
        public ComboBox cmbModel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 20), Width = 220 };
        public TextBox txtIp = new TextBox { Location = new Point(90, 60), Width = 220 };

        public FrmEbDown()
        {
            Text = "条码秤";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 160);
            scalgeEBDownName = SysPara.Instance.SelScaleShow.scalgeEBDownName;
            ip = SysPara.Instance.SelScaleShow.ip;
            cmbModel.Items.AddRange(Models);
            cmbModel.SelectedItem = scalgeEBDownName;
            // A saved model that is not in the list leaves no selection, so the first model is
            // chosen instead.
            if (cmbModel.SelectedIndex < 0) cmbModel.SelectedIndex = 0;
            txtIp.Text = ip;
            var btnOk = new Button { Text = "确定", Location = new Point(90, 105), Size = new Size(100, 36) };
            var btnCancel = new Button { Text = "取消", Location = new Point(210, 105), Size = new Size(100, 36) };
            btnOk.Click += (s, e) => Ok();
            btnCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { new Label { Text = "型号", Location = new Point(20, 23), AutoSize = true }, cmbModel,
                new Label { Text = "IP地址", Location = new Point(20, 63), AutoSize = true }, txtIp, btnOk, btnCancel });
        }

        public void Ok()
        {
            // The model is taken from the combo's text, which the drop-down-list style limits to
            // an entry of Models.
            scalgeEBDownName = cmbModel.Text;
            // The address is trimmed but not otherwise checked.
            ip = txtIp.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
