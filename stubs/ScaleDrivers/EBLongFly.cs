// Stand-in for the LONGFLY ACS-C6 scale driver: reads ScaleFile (see ScaleFile.cs).
namespace MILELOR.Cloud.POS.Device
{
    public static class EBLongFly
    {
        public static bool GetWeightNew(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(ref stable, ref kg, ref msg);
        }
    }
}
