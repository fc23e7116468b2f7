/*
 * Weapon kinds, from knife through sword and axe to club, after None.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum WeaponType
    {
        None,
        Knife,
        Sword,
        Spear,
        Axe,
        Flamberge,
        Hummer,
        Club
    }
}
