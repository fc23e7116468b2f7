/*
 * Checks a portal's mob list and its clearing and mastery rules. Mobs are looked up and deleted by
 * identificator. A portal counts as cleared only when no regular or boss mob remains, and each
 * clear raises the clear count. Reaching a new mastery level raises a reward flag. Static tables
 * map clear counts to shield levels, levels to faction points and levels to reward ids.
 */
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Common.Portals;
using Xunit;

namespace GarriNix.Tests
{
    public class PortalsTests
    {
        private static MobGenerationParameters Mob(string id) => new MobGenerationParameters { identificator = id };

        [Fact]
        public void MobsAreAddedFoundAndDeletedById()
        {
            var portal = new Portal();
            // Adding returns true, and each mob keeps the portal type it was added with.
            Assert.True(portal.AddMobToPortal(Mob("a"), MobTypeInPortal.Regular));
            portal.AddMobToPortal(Mob("b"), MobTypeInPortal.Boss);

            Assert.Equal(MobTypeInPortal.Boss, portal.GetMobById("b").mobTypeInPortal);
            Assert.Null(portal.GetMobById("c"));
            // Delete returns the number of mobs removed: 0 for an unknown id, 1 here.
            Assert.Equal(0, portal.DeleteMobById("c"));
            Assert.Equal(1, portal.DeleteMobById("a"));
            Assert.Null(portal.GetMobById("a"));
            Assert.NotNull(portal.GetMobById("b"));
        }

        [Fact]
        public void ClearCountsOnlyWithoutRegularAndBossAndFlagsMasteringReward()
        {
            var portal = new Portal();
            portal.AddMobToPortal(Mob("r"), MobTypeInPortal.Regular);
            portal.AddMobToPortal(Mob("u"), MobTypeInPortal.Unique);
            // The regular mob still blocks regeneration, so no clear is counted.
            Assert.False(portal.CheckIfNeedToGenerateNewMobs());
            Assert.Equal(0, portal.clearTimes);

            portal.DeleteMobById("r");
            // Only the unique mob is left, and it does not block. The clear count becomes 1, and
            // moving from zero to one shield sets the reward flag.
            Assert.True(portal.CheckIfNeedToGenerateNewMobs());
            Assert.Equal((1, true, MasteringLevel.OneShield), (portal.clearTimes, portal.needToRewardForMastering, portal.LevelOfMastering()));

            // With the flag reset by hand, clears 2 and 3 stay at one shield and do not raise it
            // again.
            portal.needToRewardForMastering = false;
            portal.CheckIfNeedToGenerateNewMobs();
            portal.CheckIfNeedToGenerateNewMobs();
            Assert.Equal((3, false), (portal.clearTimes, portal.needToRewardForMastering));
            // The fourth clear reaches two shields and raises the flag.
            portal.CheckIfNeedToGenerateNewMobs();
            Assert.Equal((4, true, MasteringLevel.TwoShields), (portal.clearTimes, portal.needToRewardForMastering, portal.LevelOfMastering()));

            // From 79 the count becomes 80, still five shields, so no new level is reached and the
            // flag stays down.
            portal.clearTimes = 79;
            portal.needToRewardForMastering = false;
            portal.CheckIfNeedToGenerateNewMobs();
            Assert.Equal((80, false, MasteringLevel.FiveShields), (portal.clearTimes, portal.needToRewardForMastering, portal.LevelOfMastering()));
        }

        [Fact]
        public void MasteringLevelFollowsClearTimesAndGivesFactionPoints()
        {
            var expected = new[]
            {
                (0, MasteringLevel.ZeroShields), (1, MasteringLevel.OneShield), (3, MasteringLevel.OneShield), (4, MasteringLevel.TwoShields),
                (12, MasteringLevel.TwoShields), (13, MasteringLevel.ThreeShields), (33, MasteringLevel.ThreeShields),
                (34, MasteringLevel.FourShields), (78, MasteringLevel.FourShields), (79, MasteringLevel.FiveShields)
            };
            // The thresholds are 1, 4, 13, 34 and 79 clears for one to five shields.
            foreach (var (clears, level) in expected)
                Assert.Equal(level, PortalStaticInformation.MasteringLevelByClearTimes(clears));

            // NoRanking gives nothing. The shown values fit 0.2 per shield starting at 0.2 for
            // zero shields, capped at 1.0 from four shields on.
            Assert.Equal(0, PortalStaticInformation.CalculateFactionPoints(MasteringLevel.NoRanking));
            Assert.Equal(0.2, PortalStaticInformation.CalculateFactionPoints(MasteringLevel.ZeroShields));
            Assert.Equal(0.6, PortalStaticInformation.CalculateFactionPoints(MasteringLevel.TwoShields));
            Assert.Equal(1.0, PortalStaticInformation.CalculateFactionPoints(MasteringLevel.FourShields));
            Assert.Equal(1.0, PortalStaticInformation.CalculateFactionPoints(MasteringLevel.FiveShields));

            // There is no reward below one shield; one shield maps to suffix 0 and five shields to
            // suffix 4.
            Assert.Null(PortalStaticInformation.GetRewardIdForMastering(MasteringLevel.ZeroShields));
            Assert.Equal("portal_master_0", PortalStaticInformation.GetRewardIdForMastering(MasteringLevel.OneShield));
            Assert.Equal("portal_master_4", PortalStaticInformation.GetRewardIdForMastering(MasteringLevel.FiveShields));
        }
    }
}
