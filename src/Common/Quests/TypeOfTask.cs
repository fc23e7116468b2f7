/*
 * Quest task kinds, such as finding items, walking, PvP fights, portals, tunnels, killing or
 * crafting.
 */
namespace GarriNix.Common.Quests
{
    public enum TypeOfTask
    {
        None,
        FindItem,
        WalkSomeMeters,
        SendPVPRequest,
        FightInPVP,
        WinInPVP,
        ClosePortal,
        WinInTunnel,
        KillMonster,
        Craft,
    }
}
