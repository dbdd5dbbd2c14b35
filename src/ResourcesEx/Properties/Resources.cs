using System.Drawing;

namespace MILELOR.Cloud.POS.ResourcesEx.Properties
{
    /// <summary>
    /// 图片资源：空白占位图
    /// </summary>
    public static class Resources
    {
        /// <summary>删除键图片（32x32 空白）</summary>
        public static Bitmap del2 { get { return new Bitmap(32, 32); } }
    }
}
