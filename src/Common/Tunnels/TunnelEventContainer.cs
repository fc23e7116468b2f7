/*
 * Reports a tunnel event: the completed node and its tunnel id, the node and tunnel challenges
 * completed, the stars earned, and whether the tunnel closed.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels
{
    public class TunnelEventContainer
    {
        public string completedNodeId;
        public string completedNodeTunnelId;
        public bool tunnelClosed;
        public List<string> completedNodeChallenges;
        public List<string> completedTunnelChallenges;
        public int completedStarsAmount;

        [Preserve]
        public TunnelEventContainer() { }

        /// <summary>
        /// Stores the given lists without copying. The empty constructor leaves both lists null,
        /// unlike TunnelFightInformation, which creates its lists.
        /// </summary>
        public TunnelEventContainer(string completedNodeId, string completedNodeTunnelId, List<string> completedNodeChallenges, List<string> completedTunnelChallenges, int completedStarsAmount, bool tunnelClosed)
        {
            this.completedNodeId = completedNodeId;
            this.completedNodeTunnelId = completedNodeTunnelId;
            this.completedNodeChallenges = completedNodeChallenges;
            this.completedTunnelChallenges = completedTunnelChallenges;
            this.completedStarsAmount = completedStarsAmount;
            this.tunnelClosed = tunnelClosed;
        }
    }
}
