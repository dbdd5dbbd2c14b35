using System.Collections.Generic;
using System.Drawing;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 小票打印（最小实现，打印开发者替换）
    /// </summary>
    public partial class BizSale
    {
        public bool PrintData(pos_master master, List<pos_detail> details, List<pos_pay> pays, vip_infoResult vipInfo, Image img, object tokens,
            ref string msg, PrintType printType, object printer, List<pos_detail> changeDetail, decimal totalAmt)
        {
            msg = "小票打印未就绪";
            return false;
        }
    }
}
