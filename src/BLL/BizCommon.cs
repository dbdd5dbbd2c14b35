using System.Globalization;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Cloud.POS.BLL
{
    public static class BizCommon
    {
        /// <summary>
        /// 重量按设置的小数位（电子秤设置 WeightNum，默认 3 位）格式化，不带单位
        /// </summary>
        public static string FormatWeight(decimal kg)
        {
            string num = SysPara.Instance.SelScaleShow.WeightNum;
            return kg.ToString("F" + (string.IsNullOrEmpty(num) ? 3 : num.ToIntEx()), CultureInfo.InvariantCulture);
        }
    }
}
