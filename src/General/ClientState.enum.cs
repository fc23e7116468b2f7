/*
 * States a client can be in; the values are implicit, so NONE is zero.
 */
namespace GarriNix.General
{
    public enum ClientState
    {
        NONE,
        Registration,
        Travel,
        PvEFight,
        PvPFight,
        Cinema,
        Castle,
        Taverna
    }
}
