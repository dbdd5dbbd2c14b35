using System.Windows.Forms;
using MILELOR.Cloud.POS.Model;

namespace MILELOR.Clound.VALVOZO
{
    

	/// <summary>
	/// 折扣类型
	/// </summary>
    public enum DisType : byte
    {
        /// <summary>
        /// 无效
        /// </summary>
        None = 0,
        /// <summary>
        /// 折扣
        /// </summary>
        Discount = 1,
        /// <summary>
        /// 改价
        /// </summary>
        Price = 2,
        /// <summary>
        /// 取消折扣
        /// </summary>
        CancelDis = 3,
        /// <summary>
        /// The enum is byte-backed, so members must stay within 0 to 255; this takes value 4.
        /// </summary>
        YHAmt = 4
    }
}
