/*
 * Wraps a set of random reward definitions, of the kind RandomRewardProvider takes in its
 * constructor, as a public field.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards.Generation
{
    public class RandomRewardsContainer
    {
        public HashSet<RandomRewardInfo> randomRewards;

        [Preserve]
        public RandomRewardsContainer(HashSet<RandomRewardInfo> randomRewards)
        {
            this.randomRewards = randomRewards;
        }
    }
}
