/*
 * Builds reward data from random reward definitions: each public method fixes a reward type and
 * match values, GetConfig takes the first suitable definition from the shared set, and
 * GetRewardContainer rolls experience, currencies and item count from that definition's level
 * multipliers and copies its pooled items. The injected Random is used by every non-max roll, so
 * with a seeded Random the order of fields in GetRewardContainer decides which roll each value
 * gets. Each public method returns null when no definition matches or building fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Chests;
using GarriNix.Common.Items;
using GarriNix.Common.Mobs;
using GarriNix.Common.Money;
using GarriNix.Common.Rewards.Generation.Parameters;
using GarriNix.Common.Tunnels;
using GarriNix.Extension;
using GarriNix.General;

namespace GarriNix.Common.Rewards.Generation
{
    public class RandomRewardProvider
    {
        /// <summary>
        /// HashSet enumeration order is not defined, so if several definitions are suitable, which
        /// one GetConfig returns is not fixed.
        /// </summary>
        private readonly HashSet<RandomRewardInfo> _randomRewards;
        private readonly ILogger _logger;
        private readonly Random _random;

        [Preserve]
        public RandomRewardProvider(
            HashSet<RandomRewardInfo> randomRewards,
            ILogger logger, Random random)
        {
            this._randomRewards = randomRewards;
            this._logger = logger;
            this._random = random;
        }

        public RewardData GetTunnelStarRewardContainer(int playerLevel, int amount, bool max = false)
        {
            // The amount is boxed as an int, so it only matches a star-amount parameter whose
            // starsAmount is equal.
            RandomRewardInfo randomRewardInfo = GetConfig(GeneratedRewardType.Tunnel,
                new object[] {TunnelRewardType.TunnelStar, amount});

            if (randomRewardInfo == null)
                return null;

            return GetRewardContainer(randomRewardInfo, playerLevel, max);
        }

        /// <summary>
        /// Passes only TunnelRewardType.Tunnel, so any Tunnel definition that has that type
        /// parameter is suitable whatever its other parameters are.
        /// </summary>
        public RewardData GetTunnelTunnelRewardContainer(int playerLevel, bool max = false)
        {
            RandomRewardInfo randomRewardInfo = GetConfig(GeneratedRewardType.Tunnel,
                new object[] {TunnelRewardType.Tunnel});

            if (randomRewardInfo == null)
                return null;

            return GetRewardContainer(randomRewardInfo, playerLevel, max);
        }

        public RewardData GetTunnelChallengeRewardContainer(int playerLevel, ChallengeType type, bool max = false)
        {
            // Both the tunnel reward kind and the challenge type must each be accepted by one of
            // the definition's parameters.
            RandomRewardInfo randomRewardInfo = GetConfig(GeneratedRewardType.Tunnel,
                new object[] {TunnelRewardType.TunnelChallenge, type});

            if (randomRewardInfo == null)
                return null;

            return GetRewardContainer(randomRewardInfo, playerLevel, max);
        }

        public RewardData GetTunnelNodeRewardContainer(int playerLevel, bool max = false)
        {
            RandomRewardInfo randomRewardInfo = GetConfig(GeneratedRewardType.Tunnel,
                new object[] {TunnelRewardType.TunnelNode});

            if (randomRewardInfo == null)
                return null;

            return GetRewardContainer(randomRewardInfo, playerLevel, max);
        }

        public RewardData GetMobRewardContainer(int playerLevel, MobTier tier, MobCategory category,
            MobLookType type, bool max = false)
        {
            // Order of the values does not matter, since each is matched against all stored
            // parameters on its own.
            RandomRewardInfo randomRewardInfo = GetConfig(GeneratedRewardType.Mob, new object[] {tier, category, type});

            if (randomRewardInfo == null)
                return null;

            return GetRewardContainer(randomRewardInfo, playerLevel, max);
        }

        public RewardData GetChestRewardContainer(int playerLevel, TypeOfChest typeOfChest, bool max = false)
        {
            RandomRewardInfo randomRewardInfo = GetConfig(GeneratedRewardType.Chest, new object[] {typeOfChest});

            if (randomRewardInfo == null)
                return null;

            return GetRewardContainer(randomRewardInfo, playerLevel, max);
        }

        /// <summary>
        /// With max set, every value is the top of its range instead of a random roll.
        /// </summary>
        private RewardData GetRewardContainer(RandomRewardInfo rewardInfo, int level, bool max = false)
        {
            RewardData rewardData = null;
            try
            {
                // Fields are evaluated in the order written, which fixes the sequence of Random
                // draws; a null multiplier logs and gives 0 without drawing.
                rewardData = new RewardData
                {
                    rewardId = "generated_reward",
                    chance = 1,
                    level = 0,
                    experience =
                        GetRandomRewardValue(rewardInfo.config.experienceMultiplier, level, max),
                    pvpExperience =
                        GetRandomRewardValue(rewardInfo.config.pvpExperienceMultiplier, level, max),
                    coins =
                        GetRandomRewardValue(
                            rewardInfo.config.GetCurrencyMultipliers(CurrencyType.Gold), level,
                            max),
                    underCoins =
                        GetRandomRewardValue(
                            rewardInfo.config.GetCurrencyMultipliers(CurrencyType.UnderCoin), level,
                            max),
                    pvpCoins = GetRandomRewardValue(
                        rewardInfo.config.GetCurrencyMultipliers(CurrencyType.PVPCoin), level, max),
                    maxItemCount =
                        GetRandomRewardValue(rewardInfo.config.itemsCountMultiplier, level, max),
                    rewards = rewardInfo.GetRewardItemInfosFromAllPools().Select(a => new RewardElement
                    {
                        maxDropCount = 0,
                        itemId = a.itemIdentificator,
                        minAmount = a.minAmount,
                        maxAmount = a.maxAmount,
                        chance = a.chance
                    }).ToList()
                };
            }
            catch (Exception e)
            {
                // A failure such as a null config is logged and rewardData stays null, which the
                // public methods then return.
                _logger.LogError(typeof(RandomRewardProvider), e.ToString(), e);
            }


            return rewardData;
        }

        /// <summary>
        /// Logs and returns null when nothing fits, which callers pass on as a null reward.
        /// </summary>
        private RandomRewardInfo GetConfig(GeneratedRewardType configType, params object[] parameters)
        {
            RandomRewardInfo rewardInfo =
                _randomRewards.FirstOrDefault(a => a.InfoIsSuitable(configType, parameters));

            if (rewardInfo == null)
            {
                _logger.LogError(typeof(RandomRewardProvider), $"config not found for configType {configType} parameters {parameters?.ToText()}!");
                return null;
            }

            _logger.Log($"config found! {rewardInfo.identificator}");

            return rewardInfo;
        }

        /// <summary>
        /// Rolls a value between the level-grown min and max multipliers; a null multiplier logs
        /// and returns 0.
        /// </summary>
        private int GetRandomRewardValue(RewardLevelMultiplier multiplier, int level, bool max = false)
        {
            if (multiplier == null)
            {
                _logger.LogError(typeof(RandomRewardProvider), "trying to get random reward value for null multiplier");
                return 0;
            }

            // The max path truncates the grown max multiplier toward zero and returns it without
            // the minValue and maxValue clamp.
            if (max)
                return (int) GetGrowedValue(multiplier.maxLevelMultiplier, multiplier.growthType, level);

            var randomPercent = _random.NextDouble();

            double rewardMin = GetGrowedValue(multiplier.minLevelMultiplier, multiplier.growthType, level);
            double rewardMax = GetGrowedValue(multiplier.maxLevelMultiplier, multiplier.growthType, level);

            // Example: Linear growth, multipliers 2 and 5, level 10 give a range of 20 to 50; a
            // draw of 0.5 gives floor(0.5 × 30 + 20) = 35.
            var rewardValue = (int) Math.Floor(randomPercent * (rewardMax - rewardMin) + rewardMin);

            // Clamps only when both bounds are non-zero; with bounds 10 and 30, the value 35
            // becomes 30, and a zero bound disables clamping.
            return multiplier.minValue != 0 && multiplier.maxValue != 0
                ? Clamp(rewardValue, multiplier.minValue, multiplier.maxValue)
                : rewardValue;
        }

        /// <summary>
        /// Example at level 3: Linear with 2 gives 6, Exponential with 1.5 gives 3.375, Logarithmic
        /// with 2 gives about 2.197; an unknown growth type gives 0.
        /// </summary>
        private static double GetGrowedValue(double value, GrowthType growthType, int level)
        {
            switch (growthType)
            {
                case GrowthType.Linear:
                    return level * value;
                case GrowthType.Exponential:
                    return Math.Pow(value, level);
                case GrowthType.Logarithmic:
                    // Uses the natural logarithm, so level 1 gives 0 whatever the multiplier.
                    return Math.Log(level) * value;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Assumes min is not above max; otherwise a value below min returns min even though it
        /// exceeds max.
        /// </summary>
        private static int Clamp(int value, int min, int max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }
}
