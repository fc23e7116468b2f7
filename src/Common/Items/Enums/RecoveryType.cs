/*
 * What a recovery restores: health, which is the default, or mana.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum RecoveryType
    {
        Health,
        Mana
    }
}
