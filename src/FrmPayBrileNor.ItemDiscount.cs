/*
 * Declares a value type pairing a decimal amount with a list of pos_detail records, and a delegate
 * type whose handlers return that pair.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MILELOR.Cloud.POS.BLL;
using MILELOR.Cloud.POS.Device.Cash;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Cloud.POS.Transfer;
using MILELOR.Cloud.POS.ControlEx;
using MILELOR.Cloud.POS.Device.Print;
using MILELOR.Cloud.POS.Device;
using MILELOR.Cloud.POS.Pub;
using MILELOR.Common;
using MILELOR.Cloud.POS.ResourcesEx;

namespace MILELOR.Clound.VALVOZO
{
    public partial class FrmPayBrileNor : FrmBase
    {
        public struct DiscountItemInfo
        {
            public decimal disPay;
            /// <summary>
            /// Left unset, this field is null in a default struct.
            /// </summary>
            public List<pos_detail> details;
        }

        public delegate DiscountItemInfo ItemDiscounteEventHandle(DisType disType, decimal disrebate);
    }
}
