/*
 * What a tunnel reward is given for: a tunnel, node, star or challenge.
 */
namespace GarriNix.Common.Tunnels
{
    public enum TunnelRewardType
    {
        None,
        Tunnel,
        TunnelNode,
        TunnelStar,
        TunnelChallenge,
    }
}
