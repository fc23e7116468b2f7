/*
 * Why a stat changed: item use cost, damage, or a buff.
 */
namespace GarriNix.FightSystem.Actions.Result
{
    public enum ChangeReasonType
    {
        None,
        ItemUseCost,
        Damage,
        Buff
    }
}
