/*
 * Blank white 32-bit placeholder images. Each property read builds a new bitmap, so the caller
 * owns it and should dispose it.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace MILELOR.Cloud.POS.ResourcesEx.Properties
{
    /// <summary>
    /// 图片资源：空白占位图，每次取得一个新的（非索引色）位图
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Builds a new 300×600 bitmap on every read; cache it if it is used repeatedly.
        /// </summary>
        public static Bitmap pageStyle { get { return Blank(300, 600); } }
        /// <summary>删除键图片</summary>
        public static Bitmap del2 { get { return Blank(32, 32); } }

        static Bitmap Blank(int width, int height)
        {
            var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.White);
            return bmp;
        }
    }
}
