namespace MILELOR.Cloud.POS.BLL
{
    /// <summary>
    /// 文件下载（设置界面的下一个议题完成）
    /// </summary>
    public class BizDownData
    {
        public bool DownFile(string url, string file)
        {
            return false;
        }
    }
}
