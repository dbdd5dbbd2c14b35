/*
 * Process-wide settings held in static fields that any code can read or change. Load copies
 * appSettings over the defaults, and Program.Start calls it before Config.xml is read and the
 * database is opened, because DbFile comes from here. Fields that Load does not touch, such as
 * PayCode, keep their defaults.
 */
using System.Configuration;

namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 系统参数：启动时从 App.config 读入，Instance 为 Config.xml 的设置
    /// </summary>
    public static class SysPara
    {
        public static string ServerUrl = "http://127.0.0.1:8850/";
        public static int softid;
        public static string BranchNo = "";
        public static string StockNo = "";
        public static string DealNo = "";
        public static string Jh = "";
        public static string operId = "1001";
        public static string Key = "";
        public static bool Net;
        public static PosTrade Trade;
        public static string DbFile = "pos.db";
        public static bool IsExercisePay;
        public static string PayCode;
        public static int PayCodeCount;
        /// <summary>
        /// Starts as a default SetupSet so settings can be read before Config.xml is loaded.
        /// </summary>
        public static SetupSet Instance = new SetupSet();

        /// <summary>
        /// 读取 appSettings
        /// </summary>
        public static void Load()
        {
            var s = ConfigurationManager.AppSettings;
            // A missing key leaves the current value, so the defaults above survive.
            ServerUrl = s["ServerUrl"] ?? ServerUrl;
            // A value that does not parse keeps the old softid; for example "abc" leaves it at 0.
            softid = int.TryParse(s["softid"], out int id) ? id : softid;
            BranchNo = s["BranchNo"] ?? BranchNo;
            StockNo = s["StockNo"] ?? StockNo;
            DealNo = s["DealNo"] ?? DealNo;
            Jh = s["Jh"] ?? Jh;
            operId = s["operId"] ?? operId;
            Key = s["Key"] ?? Key;
            // Recomputed on every call: a missing key or any text other than "1" sets Net to
            // false.
            Net = s["Net"] == "1";
            // Enum.TryParse also accepts numeric text; on failure Trade is left as it was.
            if (System.Enum.TryParse(s["Trade"], out PosTrade trade)) Trade = trade;
            DbFile = s["DbFile"] ?? DbFile;
        }
    }
}
