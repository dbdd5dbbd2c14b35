// Stand-in for the 容大 AURORA scale driver: reads ScaleFile (see ScaleFile.cs); weights in grams.
namespace MILELOR.Cloud.POS.Device
{
    public static class EBRongDa
    {
        static bool opened;

        public static int pcbox_CloseComm()
        {
            opened = false;
            return 1;
        }

        /// <param name="mode">2 = S1, 4 = Y1 (USB)</param>
        public static int pcbox_InitAndOpenComm(int mode)
        {
            opened = ScaleFile.Connected;
            return opened ? 1 : 0;
        }

        public static int pcbox_OpenComm(int comNumber, int baud)
        {
            opened = ScaleFile.Connected;
            return opened ? 1 : 0;
        }

        /// <returns>1 read, 0 failed</returns>
        public static int pcbox_GetWeight(ref int net, ref int tare, ref int isStable, ref int atZero, ref int atTare)
        {
            bool stable = false;
            decimal kg = 0;
            string msg = "";
            if (!ScaleFile.Read(opened, ref stable, ref kg, ref msg)) return 0;
            net = (int)decimal.Round(kg * 1000);
            tare = 0;
            isStable = stable ? 1 : 0;
            atZero = net == 0 ? 1 : 0;
            atTare = 0;
            return 1;
        }
    }
}
