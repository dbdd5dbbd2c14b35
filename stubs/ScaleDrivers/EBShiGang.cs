// Stand-in for the 寺岗 RM-5800 scale driver: reads ScaleFile (see ScaleFile.cs).
namespace MILELOR.Cloud.POS.Device
{
    public static class EBShiGang
    {
        public static bool GetStandard(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(ref stable, ref kg, ref msg);
        }
    }
}
