// Stand-in for the ACS-S series scale driver: reads ScaleFile (see ScaleFile.cs).
namespace MILELOR.Cloud.POS.Device
{
    public static class EBYingTaiNew
    {
        static bool opened;

        public static bool CloseADCom_stdcall()
        {
            opened = false;
            return true;
        }

        public static bool OpenADCom_stdcall(int port, int baud)
        {
            return opened = ScaleFile.Connected;
        }

        public static bool GetStandard(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(opened, ref stable, ref kg, ref msg);
        }
    }
}
