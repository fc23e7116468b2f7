/*
 * Kinds of over-time effect, with explicit values and None at zero.
 */
namespace GarriNix.FightSystem.OvertimeEffects
{
    public enum OverTimeEffectType
    {
        None = 0,
        Stance = 1,
        Buff = 2,
        HitBased = 3
    }
}
