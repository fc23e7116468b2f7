/*
 * Room lifecycle from starting up and fighting, possibly frozen, to ending and disposal.
 */
namespace GarriNix.FightSystem
{
    public enum RoomCondition
    {
        None,

        StartingUp,

        ProcessingFight,

        Frozen,

        FightEndedSuccessfully,

        FightEndedWithError,

        Disposed
    }
}
