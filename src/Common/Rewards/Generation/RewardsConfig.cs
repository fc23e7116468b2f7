/*
 * Holds the level multipliers a random reward definition uses for item count, experience, PvP
 * experience and each currency type.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Money;

namespace GarriNix.Common.Rewards.Generation
{
    public class RewardsConfig
    {
        public string identificator;
        public RewardLevelMultiplier itemsCountMultiplier;
        public RewardLevelMultiplier experienceMultiplier;
        public RewardLevelMultiplier pvpExperienceMultiplier;
        public Dictionary<CurrencyType, RewardLevelMultiplier> currencyConfigs;

        [Preserve]
        public RewardsConfig()
        {
            this.currencyConfigs = new Dictionary<CurrencyType, RewardLevelMultiplier>();
        }

        /// <summary>
        /// Returns null for a currency with no entry, and RandomRewardProvider turns that null into
        /// a logged value of 0.
        /// </summary>
        public RewardLevelMultiplier GetCurrencyMultipliers(CurrencyType type)
        {
            return currencyConfigs.TryGetValue(type, out var multiplier) ? multiplier : null;
        }
    }
}
