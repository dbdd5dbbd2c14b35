using System.Collections.Generic;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 标签打印（最小实现，打印开发者替换）
    /// </summary>
    public static class BizPrintBarcode
    {
        public static bool Print(List<pos_detail> details, object printer, ref string msg)
        {
            msg = "标签打印未就绪";
            return false;
        }
    }
}
