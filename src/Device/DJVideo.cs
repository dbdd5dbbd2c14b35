namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 录像叠加文字（最小实现，设备开发者替换）
    /// </summary>
    public class DJVideo
    {
        /// <summary>
        /// 文字居中到 width 个字符宽
        /// </summary>
        public string PaddingCenter(string str, int width)
        {
            int pad = width - (str ?? "").Length;
            return pad <= 0 ? str : str.PadLeft(str.Length + pad / 2).PadRight(width);
        }

        public void SendVideoMsg(string msgType, System.Collections.Generic.List<string> lines)
        {
            MILELOR.Utility.Log.WriteDebug("录像叠加[" + msgType + "]:" + string.Join("|", lines));
        }
    }
}
