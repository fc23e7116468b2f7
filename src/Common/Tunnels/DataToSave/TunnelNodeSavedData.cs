/*
 * Saved progress of one tunnel node: its id, whether it is completed, its stars, and one record
 * for each of its challenges. The node constructor creates one fresh challenge record for each
 * challenge in the node definition.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation;

namespace GarriNix.Common.Tunnels.DataToSave
{
    public class TunnelNodeSavedData
    {
        public string NodeId;
        public bool Completed;
        public int CompletedStars;
        public List<TunnelChallengeSavedData> ChallengesSavedData;

        [Preserve, JsonConstructor]
        public TunnelNodeSavedData()
        {
            ChallengesSavedData = new List<TunnelChallengeSavedData>();
        }
        
        public TunnelNodeSavedData(TunnelNodeData node)
        {
            NodeId = node.IdOffNode;
            ChallengesSavedData = GetChallengeSavedDataInitialProgress(node);
        }

        /// <summary>
        /// A null or empty challenge list yields a new empty list, so ChallengesSavedData is not
        /// null after the node constructor.
        /// </summary>
        private List<TunnelChallengeSavedData> GetChallengeSavedDataInitialProgress(TunnelNodeData node)
        {
            if (node.Challenges == null || node.Challenges.Count == 0)
                return new List<TunnelChallengeSavedData>();

            return node.Challenges.Select(a => new TunnelChallengeSavedData(a)).ToList();
        }
    }
}
