/*
 * Resolved random reward definition holding its config, item pools and match parameters;
 * RandomRewardProvider picks one through InfoIsSuitable and builds rewards from its config and
 * pooled items.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Rewards.Generation.Parameters;

namespace GarriNix.Common.Rewards.Generation
{
    public class RandomRewardInfo
    {
        public GeneratedRewardType type;
        public string identificator;
        public RewardsConfig config;
        public List<RewardItemPool> itemPools;
        public List<RewardParameterComponent> parameters;

        [Preserve]
        public RandomRewardInfo()
        {
            this.itemPools = new List<RewardItemPool>();
            this.parameters = new List<RewardParameterComponent>();
        }

        /// <summary>
        /// Flattens the items of every pool in pool order, so a null rewardItems list in any pool
        /// throws here.
        /// </summary>
        public List<RewardItemInfo> GetRewardItemInfosFromAllPools()
        {
            return itemPools.SelectMany(a => a.rewardItems).ToList();
        }

        /// <summary>
        /// Suitable when the type matches and each incoming value is accepted by at least one
        /// stored parameter; stored parameters with no incoming value are not checked, so an empty
        /// incoming list matches any definition of that type.
        /// </summary>
        public bool InfoIsSuitable(GeneratedRewardType configType,
            params object[] incomingParameters)
        {
            return (configType == type &&
                    incomingParameters.Select(param => parameters.FirstOrDefault(a => a.ParameterEquals(param)))
                        .All(
                            configParam => configParam != null
                        ));
        }
    }
}
