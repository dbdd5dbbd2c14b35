/*
 * Writes text lines as GBK bytes to the video overlay device's port so they appear on the
 * surveillance picture, and offers a helper that centres text by printed width. Nothing is sent
 * while overlay is turned off in the settings.
 */
using System.Collections.Generic;
using MILELOR.Cloud.POS.Device.Print;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;
using PrintText = MILELOR.Cloud.POS.Pub.Print;

namespace MILELOR.Cloud.POS.Device
{
    /// <summary>
    /// 监控录像字符叠加（setupVideoSet）：文字行经叠加器端口写入录像画面
    /// </summary>
    public class DJVideo
    {
        /// <summary>
        /// 文字在 width 宽（汉字两格）内居中
        /// </summary>
        public string PaddingCenter(string s, int width)
        {
            s = s ?? "";
            // Width comes from the print-width helper, so a two-cell character counts twice; e.g.
            // "收银" in width 10 gives pad 6, three spaces each side, and an odd pad puts the extra
            // space on the right.
            int pad = width - PrintText.GetPrintWidth(s);
            if (pad <= 0) return s;
            return new string(' ', pad / 2) + s + new string(' ', pad - pad / 2);
        }

        /// <summary>
        /// 发送叠加文字；msgType "2" 为提示消息：先清屏再显示，其它类型接在后面
        /// </summary>
        public void SendVideoMsg(string msgType, List<string> lines)
        {
            SetupVideoSet set = SysPara.Instance.setupVideoSet;
            if (!set.IsVideo) return;
            List<byte> b = new List<byte>();
            if (msgType == "2") b.Add(0x0C);
            foreach (string l in lines) b.AddRange(PrintText.GBK.GetBytes(l + "\r\n"));
            string err = string.Empty;
            // A send failure is only logged; the caller gets no result.
            if (!PrintPort.Send(set.VideoPort, b.ToArray(), ref err))
                Log.WriteLog(typeof(DJVideo), "视频叠加：" + err);
        }
    }
}
