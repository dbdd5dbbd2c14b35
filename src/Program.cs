/*
 * Startup: loads the settings, opens the local database, then runs the main sale form.
 */
using System;
using System.Windows.Forms;
using MILELOR.Cloud.POS.DAL;
using MILELOR.Cloud.POS.Model;
using MILELOR.Utility;

namespace MILELOR.Clound.VALVOZO
{
    public static class Program
    {
        /// <summary>
        /// 读入 App.config 与 Config.xml，打开（或新建）本地数据库，进入销售界面
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Start();
            Application.Run(new FrmSaleBrileNor());
        }

        public static void Start()
        {
            SysPara.Load();
            // If LoadCoinfig returns null, a default SetupSet is used.
            SysPara.Instance = Xml.LoadCoinfig<SetupSet>("Config.xml") ?? new SetupSet();
            // Must follow SysPara.Load, which supplies DbFile.
            DbHelper.Init(SysPara.DbFile);
            Log.WriteDebug("启动，数据库:" + DbHelper.DbFile);
        }
    }
}
