/*
 * Dialog that takes a whole-order discount either as a percentage or as a net price for the order,
 * showing the amount payable for reference. Callers read disType and disValue after a Yes result;
 * after Cancel both keep their defaults.
 */
using System;
using System.Windows.Forms;
using MILELOR.Cloud.POS;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    /// <summary>
    /// 整单折扣：按百分比（85 即 85%）或按整单净价；确定返回 DialogResult.Yes
    /// </summary>
    public partial class FrmDisAllBrileNor : FrmBase
    {
        public DisType disType = DisType.Discount;
        /// <summary>折扣百分比或净价</summary>
        public decimal disValue = 0;

        public FrmDisAllBrileNor(decimal payable)
        {
            InitializeComponent();
            lblPayable.Text = "应付金额：" + payable.TryMath();
        }

        private void rbType_CheckedChanged(object sender, EventArgs e)
        {
            lblUnit.Text = rbDiscount.Checked ? "%" : "元";
            txtValue.Focus();
            txtValue.SelectAll();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A percentage must be above 0 and at most 100; a net price only has to parse, so zero
            // or a negative amount passes.
            if (!decimal.TryParse(txtValue.Text.Trim(), out decimal value) || (rbDiscount.Checked && (value <= 0 || value > 100)))
            {
                MessageBoxEx.Show(this, rbDiscount.Checked ? "请输入 0 到 100 之间的折扣" : "请输入净价");
                return;
            }
            disType = rbDiscount.Checked ? DisType.Discount : DisType.Price;
            disValue = value;
            DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
