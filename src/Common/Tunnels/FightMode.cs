/*
 * Tunnel fight modes: Default, which is the zero value, or Wave.
 */
namespace GarriNix.Common.Tunnels
{
    public enum FightMode
    {
        Default,
        Wave,
    }
}
