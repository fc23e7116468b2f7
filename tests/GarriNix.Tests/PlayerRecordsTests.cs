/*
 * Checks small player records. Battle results are tallied into a fight count and a win
 * coefficient. Experience and PvP levels rise while keeping surplus experience. Donations are
 * stored in UTC and summed, and a list of request codes is rendered as readable names.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Donation;
using GarriNix.Common.Hash;
using GarriNix.Common.Level;
using GarriNix.Common.Statistics;
using GarriNix.FightSystem;
using GarriNix.Protocol;
using Xunit;

namespace GarriNix.Tests
{
    public class PlayerRecordsTests
    {
        [Fact]
        public void BattleStatisticsCountResultsIntoTheWinCoefficient()
        {
            var stats = new BattleSubStatistics();
            // Two wins, one loss, two leaves, and two results that are expected not to count as
            // fights.
            foreach (var result in new[] { ResultOfFight.Won, ResultOfFight.Won, ResultOfFight.Lost, ResultOfFight.Left,
                         ResultOfFight.Left, ResultOfFight.None, ResultOfFight.LeftWithoutStart })
                stats.UpdateBattleStatistics(result);

            // None and LeftWithoutStart are left out, giving 2 + 1 + 2 = 5.
            Assert.Equal(5, stats.TotalFightsAmount());
            Assert.Equal(-1, stats.CoefficientOfWining());
            // An undefined enum value throws instead of being ignored.
            Assert.Throws<ArgumentOutOfRangeException>(() => stats.UpdateBattleStatistics((ResultOfFight) 99));
        }

        [Fact]
        public void LevelsGoUpKeepingTheSurplus()
        {
            var level = new LevelData { level = 1, currentExperience = 99, requiredExperienceForNextLevel = 100, pendingUpdatePoints = 1 };
            // 99 of 100 is not enough for a level-up; 120 is.
            Assert.False(level.NeedLevelUp());
            level.currentExperience = 120;
            Assert.True(level.NeedLevelUp());
            // 120 - 100 leaves 20 carried over, the next requirement becomes 200, and pending
            // points grow from 1 to 4 by the 3 given.
            level.LevelUpMe(200, 3);
            Assert.Equal((2u, 20u, 200u, 4u), (level.level, level.currentExperience, level.requiredExperienceForNextLevel, level.pendingUpdatePoints));

            var pvp = new PvpLevelData { pvpLevel = 1, currentPVPExperience = 130, requiredAmount = 100 };
            Assert.True(pvp.NeedLevelUp());
            // The next level's record supplies level, requirement, name and reward but not its
            // experience. 130 - 100 = 30 is kept and the record's 7 is ignored.
            pvp.LevelUp(new PvpLevelData { pvpLevel = 2, requiredAmount = 300, levelName = "Two", levelRewardId = "r2", currentPVPExperience = 7 });
            Assert.Equal((2, 30, 300, "Two", "r2"), (pvp.pvpLevel, pvp.currentPVPExperience, pvp.requiredAmount, pvp.levelName, pvp.levelRewardId));
        }

        [Fact]
        public void DonationsAreStoredInUtcAndSummed()
        {
            var donations = new DonationData();
            var local = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Local);
            // A local time is converted to UTC when stored, as the assertions below check.
            Assert.True(donations.AddDonation(new DonationInfo { Price = 4.99m, Time = local, Currency = "USD" }));
            Assert.True(donations.AddDonation(new DonationInfo { Price = 10m, Time = DateTime.UtcNow, Currency = "EUR" }));
            // A null donation is refused and not stored.
            Assert.False(donations.AddDonation(null));

            // 4.99 + 10 is summed as is, with no conversion between the two currencies.
            Assert.Equal(14.99m, donations.GetDonationSum());
            Assert.Equal(DateTimeKind.Utc, donations.donations[0].Time.Kind);
            Assert.Equal(local.ToUniversalTime(), donations.donations[0].Time);
        }

        [Fact]
        public void HashRequestsAreNamedByTheirParameterCodes()
        {
            var container = new HashTransferContainer();
            Assert.Equal(string.Empty, container.GetRequestNames());
            container.requestsToMake = new List<byte> { ParameterCode.Game.CLIENT_PLAYER_DATA, ParameterCode.Game.CHEST_LIST, 7 };
            // Known codes print by constant name and the unknown 7 prints as its number, each
            // followed by a comma and a space, including the last one.
            Assert.Equal("CLIENT_PLAYER_DATA, CHEST_LIST, 7, ", container.GetRequestNames());
        }
    }
}
