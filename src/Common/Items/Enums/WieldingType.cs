/*
 * Whether a weapon is wielded one-handed or two-handed, after the None default.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum WieldingType
    {
        None,
        OneHand,
        TwoHand
    }
}
