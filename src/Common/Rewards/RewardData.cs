/*
 * Fixed or generated reward: experience, currency amounts, an item count cap, a chance and the
 * possible item elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Money;
using GarriNix.Common.Rewards.Components;
using GarriNix.Common.Tunnels;
using GarriNix.Extension;

namespace GarriNix.Common.Rewards
{
    public class RewardData
    {
        public string rewardId;
        public int level;
        public int experience;
        public int underCoins;
        public int coins;
        public int maxItemCount;
        public double chance;
        public int pvpExperience;
        public int pvpCoins;
        public List<RewardElement> rewards;

        [Preserve]
        public RewardData()
        {
            this.rewardId = string.Empty;
            this.rewards = new List<RewardElement>();
        }
        
        /// <summary>
        /// True only if the first element with that item id has a positive maxDropCount, so
        /// elements built by RandomRewardProvider, which use 0, report no restriction.
        /// </summary>
        public bool HaveRestriction(string itemId)
        {
            if (rewards == null || rewards.Count == 0) return false;

            var reward = rewards.FirstOrDefault(a => string.Equals(a.itemId, itemId));

            return reward != null && reward.maxDropCount > 0;
        }
    }
}
