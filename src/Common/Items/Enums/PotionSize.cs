/*
 * Potion sizes from Minor, the zero default, through Standard to Great.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum PotionSize
    {
        Minor,
        Standard,
        Great
    }
}
