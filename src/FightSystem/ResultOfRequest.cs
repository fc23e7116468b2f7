/*
 * Fight request outcomes: Ok, a frozen room, failure, or PlayerIdDead.
 */
namespace GarriNix.FightSystem
{
    public enum ResultOfRequest
    {
        None,
        Ok,
        RoomIsFrozen,
        Fail,
        PlayerIdDead,
    }
}
