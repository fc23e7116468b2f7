/*
 * Named list of reward item entries; the constructor creates an empty list so pools can be
 * flattened without a null entry.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards.Generation
{
    public class RewardItemPool
    {
        public string identificator;
        public List<RewardItemInfo> rewardItems;

        [Preserve]
        public RewardItemPool()
        {
            this.rewardItems = new List<RewardItemInfo>();
        }
    }
}
