/*
 * Room kinds: fight, waiting, invite or searching, after the None default.
 */
namespace GarriNix.FightSystem
{
    public enum RoomType
    {
        None,

        Fight,

        Waiting,

        Invite,

        Searching
    }
}
