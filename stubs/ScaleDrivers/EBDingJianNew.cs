// Stand-in for the PS1XD / PS1X6 / PS1X-New scale driver: reads ScaleFile (see ScaleFile.cs).
namespace MILELOR.Cloud.POS.Device
{
    public static class EBDingJianNew
    {
        static bool opened;

        public static void closeport()
        {
            opened = false;
        }

        public static bool openport(string portName, int baud)
        {
            return opened = ScaleFile.Connected;
        }

        public static bool GetStandard(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(opened, ref stable, ref kg, ref msg);
        }

        /// <summary>PS1X6 / PS1X-New protocol: the same reading</summary>
        public static bool GetStandardNew(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(opened, ref stable, ref kg, ref msg);
        }
    }
}
