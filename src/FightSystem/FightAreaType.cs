using GarriNix.Attributes;

namespace GarriNix.FightSystem
{
    /// <summary>
    /// Values are explicit, so the numbers stay fixed even if members are reordered.
    /// </summary>
    public enum FightAreaType //Gde kakoy tip
    {
        None=0,
        Arena =1,//PvP
        AR =2,  // Log
        Tunnel=3,// tunnel
        Chest = 4,//Chests
    }

}
