/*
 * Tunnel operations, from opening and completing tunnels or nodes to saving challenge and star
 * progress; OpenTunnelForFree is zero.
 */
namespace GarriNix.Common.Tunnels
{
    public enum TunnelOperation
    {
        OpenTunnelForFree,
        CompleteTunnel,
        CompleteNode,
        GetTunnels,
        OpenTunnelForMoney,
        GetNodeMobs,
        UpdateTunnels,
        SaveChallengeProgress,
        SaveStarsProgress,
        CompleteChallenge
    }
}
