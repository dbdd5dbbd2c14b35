// Stand-in for the 中崎 MSART-A182 scale driver: reads ScaleFile (see ScaleFile.cs).
namespace MILELOR.Cloud.POS.Device
{
    public static class EBZhongQi
    {
        public static bool GetWeightNew(ref bool stable, ref decimal kg, ref string msg)
        {
            return ScaleFile.Read(ref stable, ref kg, ref msg);
        }

        public static bool Disconnect()
        {
            return true;
        }
    }
}
