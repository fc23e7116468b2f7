/*
 * Supported locales with fixed values, with En at zero.
 */
namespace GarriNix.General
{
    public enum Locale
    {
        En = 0,
        Ru = 1,
        Fr = 2,
        De = 3,
        It = 4,
        Sp = 5,
        Cn = 6
    }
}
