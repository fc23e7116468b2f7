/*
 * Records a prize with its reward id, a numeric unique id, a reason text, a taken flag and extra
 * reward transfers; the list starts null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Rewards.Components;

namespace GarriNix.Common.Rewards
{
    public class PrizeReward
    {
        public bool rewardTaken;
        public string rewardReason;
        public string rewardId;
        public int uniqueIdOfReward;
        public List<RewardTransferComponent> additionalRewards;

        [Preserve]
        public PrizeReward()
        {
        }
    }
}
