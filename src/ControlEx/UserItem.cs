/*
 * Displays one cart line as a 36-high row docked to the top of its parent, with name, quantity,
 * price and amount labels. The numeric properties store their value and write its formatted text
 * to a label, while the other properties only hold data. Selected swaps the background colour.
 */
using System.Drawing;
using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.ControlEx
{
    /// <summary>
    /// 购物车的一行商品
    /// </summary>
    public class UserItem : UserControl
    {
        readonly Label lblName = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        readonly Label lblQty = new Label { Dock = DockStyle.Right, Width = 90, TextAlign = ContentAlignment.MiddleRight };
        readonly Label lblPrc = new Label { Dock = DockStyle.Right, Width = 90, TextAlign = ContentAlignment.MiddleRight };
        readonly Label lblAmt = new Label { Dock = DockStyle.Right, Width = 100, TextAlign = ContentAlignment.MiddleRight };
        decimal qty, prc, amt;
        bool selected;

        public UserItem(bi_item item)
        {
            // item must not be null, because its name is read at the end of the constructor.
            itemInfo = item;
            unit_type = "A";
            Height = 36;
            Dock = DockStyle.Top;
            // Docking runs in reverse order, so lblAmt sits at the far right, then the price, then
            // the quantity, and the name fills the rest.
            Controls.AddRange(new Control[] { lblName, lblQty, lblPrc, lblAmt });
            foreach (Control c in Controls)
                c.Click += (s, e) => OnClick(e);
            lblName.Text = item.item_name;
        }

        public bi_item itemInfo { get; set; }
        /// <summary>
        /// "0.###" drops trailing zeros and rounds to three places: 2.50 shows as "2.5" and 1.23456
        /// shows as "1.235".
        /// </summary>
        public decimal item_qty { get { return qty; } set { qty = value; lblQty.Text = value.ToString("0.###"); } }
        public decimal sale_prc { get { return prc; } set { prc = value; lblPrc.Text = value.ToString("0.00"); } }
        public decimal sale_amt { get { return amt; } set { amt = value; lblAmt.Text = value.ToString("0.00"); } }
        public decimal round_amt { get; set; }
        /// <summary>A 基本单位，B 包装单位</summary>
        public string unit_type { get; set; }
        public int colorId { get; set; }
        public int cmId { get; set; }
        public bool IsChangeTotalPrice { get; set; }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; BackColor = value ? Color.LightSkyBlue : Color.White; }
        }
    }
}
