/*
 * One possible item in a reward pool with amount range, level range and drop chance;
 * RandomRewardProvider copies id, amounts and chance.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards.Generation
{
    public class RewardItemInfo
    {
        public string itemIdentificator;
        public int minAmount;
        public int maxAmount;
        public int minLevel;
        public int maxLevel;
        public double chance;

        [Preserve]
        public RewardItemInfo()
        {
        }
    }
}
