using System.Collections.Generic;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 模板打印（最小实现，打印开发者替换）
    /// </summary>
    public class BizPrintTD
    {
        public bool TDPrintData(pos_master master, List<pos_detail> details, List<pos_pay> pays, vip_infoResult vipInfo, ref string msg)
        {
            msg = "模板打印未就绪";
            return false;
        }
    }
}
