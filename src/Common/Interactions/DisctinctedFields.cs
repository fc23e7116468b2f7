/*
 * Holds a single reward component for a faction and nothing else.
 */
using GarriNix.Common.Rewards.Components;

namespace GarriNix.Common.Interactions
{
    public class DisctinctedFields
    {
        public RewardTransferComponent rewardForFaction;
        public DisctinctedFields() { }
    }
}
