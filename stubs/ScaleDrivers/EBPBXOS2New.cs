// Stand-in for the PBX-OS2 series scale driver: reads ScaleFile (see ScaleFile.cs).
namespace MILELOR.Cloud.POS.Device
{
    public static class EBPBXOS2New
    {
        static bool opened;

        public static void __Close()
        {
            opened = false;
        }

        public static bool __Open(string portName, int baud)
        {
            return opened = ScaleFile.Connected;
        }

        public static bool GetWeight(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(opened, ref stable, ref kg, ref msg);
        }
    }
}
