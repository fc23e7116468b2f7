/*
 * Checks random reward generation and reward bookkeeping. A provider built from a set of reward
 * configs picks the one whose type and parameters fit the request and scales its values by player
 * level. It returns null when nothing fits, and true as the last argument reads the maximum values
 * instead of a roll. Drop restrictions cap how many of an item may still drop. A transfer
 * component sums currencies, merges duplicate items and combines several transfers.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Chests;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Mobs;
using GarriNix.Common.Money;
using GarriNix.Common.Rewards;
using GarriNix.Common.Rewards.Components;
using GarriNix.Common.Rewards.Generation;
using GarriNix.Common.Rewards.Generation.Parameters;
using GarriNix.Common.Tunnels;
using Xunit;

namespace GarriNix.Tests
{
    public class RewardsTests
    {
        /// <summary>A reward config whose max experience at level 1 is <paramref name="mark"/>.</summary>
        static RandomRewardInfo Info(GeneratedRewardType type, double mark, params RewardParameterComponent[] parameters)
        {
            // The mark serves as the id suffix and as the maximum experience multiplier, so the
            // experience read at level 1 shows which config was picked.
            var info = new RandomRewardInfo
            {
                type = type,
                identificator = "r" + mark,
                config = new RewardsConfig { experienceMultiplier = new RewardLevelMultiplier { maxLevelMultiplier = mark, growthType = GrowthType.Linear } }
            };
            info.parameters.AddRange(parameters);
            return info;
        }

        static RandomRewardProvider Provider(params RandomRewardInfo[] infos)
            => new RandomRewardProvider(new HashSet<RandomRewardInfo>(infos), new TestLogger(), new Random(3));

        [Fact]
        public void ProviderPicksTheRewardWhoseParametersFit()
        {
            var provider = Provider(
                Info(GeneratedRewardType.Mob, 1, new MobTierParameter { tier = MobTier.Tier2 },
                    new MobCategoryParameter { category = MobCategory.PortalRegular }, new MobLookParameter { lookType = MobLookType.Bear }),
                Info(GeneratedRewardType.Chest, 2, new TypeOfChestParameter { typeOfChest = TypeOfChest.Rare }),
                Info(GeneratedRewardType.Tunnel, 3, new TunnelRewardTypeParameter { tunnelRewardType = TunnelRewardType.TunnelStar },
                    new TunnelRewardStarAmountParameter { starsAmount = 3 }),
                Info(GeneratedRewardType.Tunnel, 4, new TunnelRewardTypeParameter { tunnelRewardType = TunnelRewardType.Tunnel }),
                Info(GeneratedRewardType.Tunnel, 5, new TunnelRewardTypeParameter { tunnelRewardType = TunnelRewardType.TunnelChallenge },
                    new TunnelChallengeTypeParameter { challengeType = ChallengeType.CloseTunnelInTime }));

            // Each request finds only the config with its type and all its parameters, and the
            // returned experience identifies that config.
            Assert.Equal(1, provider.GetMobRewardContainer(1, MobTier.Tier2, MobCategory.PortalRegular, MobLookType.Bear, true).experience);
            Assert.Equal(2, provider.GetChestRewardContainer(1, TypeOfChest.Rare, true).experience);
            Assert.Equal(3, provider.GetTunnelStarRewardContainer(1, 3, true).experience);
            Assert.Equal(4, provider.GetTunnelTunnelRewardContainer(1, true).experience);
            Assert.Equal(5, provider.GetTunnelChallengeRewardContainer(1, ChallengeType.CloseTunnelInTime, true).experience);

            // Any single mismatched parameter, a different star count or challenge, or a type with
            // no config at all gives null.
            Assert.Null(provider.GetMobRewardContainer(1, MobTier.Tier2, MobCategory.PortalRegular, MobLookType.Rat, true));
            Assert.Null(provider.GetMobRewardContainer(1, MobTier.Tier1, MobCategory.PortalRegular, MobLookType.Bear, true));
            Assert.Null(provider.GetChestRewardContainer(1, TypeOfChest.Common, true));
            Assert.Null(provider.GetTunnelStarRewardContainer(1, 2, true));
            Assert.Null(provider.GetTunnelChallengeRewardContainer(1, ChallengeType.CloseNodeWithoutCrit, true));
            Assert.Null(provider.GetTunnelNodeRewardContainer(1, true));
        }

        [Fact]
        public void RewardValuesGrowWithLevelAndRollInsideTheirRange()
        {
            var info = Info(GeneratedRewardType.Chest, 0, new TypeOfChestParameter { typeOfChest = TypeOfChest.None });
            var config = info.config;
            // Linear experience between 2 and 5 per level: at level 10 the rolls are checked
            // between 20 and 49.
            config.experienceMultiplier = new RewardLevelMultiplier { minLevelMultiplier = 2, maxLevelMultiplier = 5, growthType = GrowthType.Linear };
            // The item count stays inside its own 25 to 30 bounds, whatever the level multiplier
            // gives.
            config.itemsCountMultiplier = new RewardLevelMultiplier { minLevelMultiplier = 2, maxLevelMultiplier = 5, growthType = GrowthType.Linear, minValue = 25, maxValue = 30 };
            // Exponential gold with multiplier 2 at level 10 reads 2^10 = 1024 at maximum.
            config.currencyConfigs[CurrencyType.Gold] = new RewardLevelMultiplier { maxLevelMultiplier = 2, growthType = GrowthType.Exponential };
            // Logarithmic PvP coins at level 10 read (int)(ln 10 x 10) = 23.
            config.currencyConfigs[CurrencyType.PVPCoin] = new RewardLevelMultiplier { maxLevelMultiplier = 10, growthType = GrowthType.Logarithmic };
            info.itemPools.Add(new RewardItemPool { rewardItems = { new RewardItemInfo { itemIdentificator = "gem", minAmount = 1, maxAmount = 2, chance = 0.5 } } });
            var provider = Provider(info);

            for (var i = 0; i < 20; i++)
            {
                var rolled = provider.GetChestRewardContainer(10, TypeOfChest.None);
                Assert.InRange(rolled.experience, 20, 49);
                Assert.InRange(rolled.maxItemCount, 25, 30);
            }

            var max = provider.GetChestRewardContainer(10, TypeOfChest.None, true);
            Assert.Equal(1024, max.coins);
            Assert.Equal((int)(Math.Log(10) * 10), max.pvpCoins);
            // Under coins have no config and stay 0.
            Assert.Equal(0, max.underCoins);
            var element = Assert.Single(max.rewards);
            // The pool's one item becomes a single reward element with its bounds and chance kept
            // and no drop limit.
            Assert.Equal(("gem", 1, 2, 0.5, 0), (element.itemId, element.minAmount, element.maxAmount, element.chance, element.maxDropCount));
        }

        [Fact]
        public void DropRestrictionCountsWhatDroppedAgainstTheLimit()
        {
            var limited = new RewardElement { itemId = "gem", maxDropCount = 5 };
            var free = new RewardElement { itemId = "coin" };
            var reward = new RewardData { rewardId = "boss", rewards = { limited, free } };
            // A restriction is reported only for an element in this reward that sets maxDropCount;
            // unset, unknown or absent elements give false.
            Assert.True(reward.HaveRestriction("gem"));
            Assert.False(reward.HaveRestriction("coin"));
            Assert.False(reward.HaveRestriction("other"));
            Assert.False(new RewardData().HaveRestriction("gem"));

            // Seeded with 3 gems already dropped, so of the limit of 5 only 2 may still drop.
            var restriction = new DropRestrictionData(reward, new ItemCount(new Item("gem", ItemCategory.Resource) { identifier = "gem" }, 3));
            Assert.Equal("boss", restriction.rewardId);
            Assert.Equal(2, restriction.MaxAmountAllowedToDrop(limited, "gem"));
            // One more gem raises the count to 4, leaving 1, and goes into the same entry instead
            // of a new one.
            restriction.AddCount(new ItemCount(new Item("gem", ItemCategory.Resource) { identifier = "gem" }, 1));
            Assert.Equal(1, restriction.MaxAmountAllowedToDrop(limited, "gem"));
            Assert.Single(restriction.itemDropCounts);
            // An item without a limit is reported as int.MaxValue.
            Assert.Equal(int.MaxValue, restriction.MaxAmountAllowedToDrop(free, "coin"));
        }

        static Item Res(string id) => new Item(id, ItemCategory.Resource) { identifier = id };

        [Fact]
        public void RewardTransferAddsCoinsExperienceAndItems()
        {
            var transfer = new RewardTransferComponent(Res("gem")) { experience = 100 };
            transfer.AddCurrency(CurrencyType.Gold, 5);
            // Gold adds up to 5 + 10 = 15. The expected experience values are the reward data's 7
            // and 2, not the starting 100.
            transfer.AddAllCoinsAndExp(new RewardData { coins = 10, pvpCoins = 3, experience = 7, pvpExperience = 2 });
            Assert.Equal(15, transfer.GetCurrency(CurrencyType.Gold));
            Assert.Equal(3, transfer.GetCurrency(CurrencyType.PVPCoin));
            Assert.Equal(0, transfer.GetCurrency(CurrencyType.UnderCoin));
            Assert.Equal((7u, 2), (transfer.experience, transfer.pvpExperience));

            transfer.receivedItems.Add(new ItemCount(Res("ore"), 2));
            transfer.receivedItems.Add(new ItemCount(Res("gem"), 3));
            // Compose merges entries with the same id: gem 1 from the constructor + 3 = 4, and ore
            // stays at 2.
            transfer.Compose();
            Assert.Equal(new[] { ("gem", 4), ("ore", 2) }, transfer.receivedItems.ConvertAll(a => (a.item.identifier, a.Count)));

            // Merging sums experience 7 + 1 = 8 and PvP experience 2 + 1 = 3, and keeps gold at
            // 15. It lists three item entries, because the second transfer's ore is not merged
            // with the first.
            var merged = RewardTransferComponent.MergeRewardTransfers(new[] { transfer, new RewardTransferComponent(Res("ore")) { experience = 1, pvpExperience = 1 } });
            Assert.Equal((8u, 3), (merged.experience, merged.pvpExperience));
            Assert.Equal(15, merged.GetCurrency(CurrencyType.Gold));
            Assert.Equal(3, merged.receivedItems.Count);
        }
    }
}
