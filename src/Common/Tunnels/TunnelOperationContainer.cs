/*
 * Describes a tunnel operation: the operation itself, the current tunnel and node ids with their
 * challenge id lists, and the completed stars.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Tunnels
{
    public class TunnelOperationContainer
    {
        public TunnelOperation CurrentOperation;

        public string CurrentTunnelId;
        public List<string> CurrentTunnelChallenges;

        public string CurrentNodeId;
        public List<string> CurrentNodeChallenges;

        public int CompletedStars;
        [Preserve]
        public TunnelOperationContainer()
        {
        }
    }
}
