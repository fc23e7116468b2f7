/*
 * Tunnel challenge kinds, such as closing a node without consumables or crits.
 */
namespace GarriNix.Common.Tunnels
{
    public enum ChallengeType
    {
        CloseNodeWithoutConsumables,
        CloseNodeWithoutType,
        CloseTunnelInTime,
        CloseNodeWithoutCrit,
    }
}
