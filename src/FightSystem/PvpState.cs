/*
 * Player availability for PvP: free or busy, with None as default.
 */
namespace GarriNix.FightSystem
{
    public enum PvpState
    {
        None,
        Free,
        Busy
    }
}
