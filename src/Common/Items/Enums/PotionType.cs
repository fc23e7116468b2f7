/*
 * Potion kinds: health, mana, rage or status, with Health as the default.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum PotionType
    {
        Health,
        Mana,
        Rage,
        Status
    }
}
