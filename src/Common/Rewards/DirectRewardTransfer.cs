/*
 * Reward transfer addressed from a giver to a receiver with a reward type; its constructor
 * implicitly runs the base parameterless constructor, so the money and item lists start empty.
 */
using GarriNix.Attributes;
using GarriNix.Common.Rewards.Components;

namespace GarriNix.Common.Rewards
{
    [RegisteredComponent]
    public class DirectRewardTransfer : RewardTransferComponent
    {
        public string receiverId;
        public string giverId;
        public RewardType rewardType;

        public DirectRewardTransfer(string receiverId, string giverId, RewardType rewardType)
        {
            this.receiverId = receiverId;
            this.giverId = giverId;
            this.rewardType = rewardType;
        }
    }
}
