/*
 * Targets of an effect: self by default, an ally, or an enemy.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum TargetType
    {
        Self,
        Ally,
        Enemy
    }
}
