/*
 * Kinds of fight turn; the values are implicit, so None is zero, the default.
 */
namespace GarriNix.FightSystem.Network.AfterFight
{
    public enum FightTurnType
    {
        None,
        AutoAttack,
        ItemUsed,
        RepeatableOvertimeOccurred,
        OvertimeEffectExpired,
        ItemIntent
    }
}
