/*
 * Results of a tunnel fight: ids of the completed tunnel and node challenges and the stars earned;
 * a new instance starts with empty lists and zero stars.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels
{
    public class TunnelFightInformation
    {
        public List<string> completedTunnelChallenges;
        public List<string> completedNodeChallenges;
        public int completedStarsAmount;

        /// <summary>
        /// Use empty constructor here for proper deserialization.
        /// </summary>
        [Preserve]
        public TunnelFightInformation()
        {
            completedTunnelChallenges = new List<string>();
            completedNodeChallenges = new List<string>();
            completedStarsAmount = 0;
        }
    }
}
