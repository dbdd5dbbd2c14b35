/*
 * Fz and 服装百货版 are the same value, 1, so a comparison cannot tell them apart.
 */
namespace MILELOR.Cloud.POS.Model
{
    /// <summary>
    /// 行业版本
    /// </summary>
    public enum PosTrade
    {
        业务推广版 = 0,
        Fz = 1,
        服装百货版 = Fz,
        生鲜果蔬版 = 2,
        农贸 = 3,
        自助收银版 = 4
    }
}
