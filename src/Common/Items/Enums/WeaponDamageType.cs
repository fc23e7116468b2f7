/*
 * Weapon damage kinds: pricking, chopping or crushing, with None as default.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum WeaponDamageType
    {
        None,
        Pricking,
        Chopping,
        Crushing
    }
}
