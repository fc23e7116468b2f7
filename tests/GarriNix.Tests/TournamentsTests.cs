/*
 * Tests tournament bookkeeping: a player's PvP rating per tournament built from fight-end
 * components, the bonus count for a pair of ratings, and merging tournament lists. The rating is
 * read through the player, from the progress object added to it, so updating that progress changes
 * the rating the player reports.
 */
using GarriNix.Commands;
using GarriNix.Commands.Leaderboard;
using GarriNix.Commands.PlayerActions;
using GarriNix.Common.Tournaments;
using GarriNix.Common.Tournaments.PlayerData;
using GarriNix.FightSystem;
using Xunit;

namespace GarriNix.Tests
{
    public class TournamentsTests
    {
        /// <summary>
        /// A derived fight-end component used to check that only the base component's results
        /// change the rating.
        /// </summary>
        private class OtherFightEnd : PvpFightEndPlayerActionComponent { }

        [Fact]
        public void PvpProgressOfAPlayerCountsWonAndLostFights()
        {
            var player = new TournamentPlayerData("device", "name");
            var progress = new PvpGoalProgress { tournamentId = "t1" };
            player.AddProgress(progress);

            // Two wins bring tournament "t1" to a rating of 2.
            progress.AddProgress(null, new PvpFightEndPlayerActionComponent { fightResult = ResultOfFight.Won });
            progress.AddProgress(null, new PvpFightEndPlayerActionComponent { fightResult = ResultOfFight.Won });
            Assert.Equal(2, player.GetRating("t1"));
            progress.AddProgress(null, new PvpFightEndPlayerActionComponent { fightResult = ResultOfFight.Lost });
            progress.AddProgress(null, new OtherFightEnd { fightResult = ResultOfFight.Won });
            // The Lost result and the derived component's Won together move the rating from 2 to
            // 1. A tournament with no progress reports 0.
            Assert.Equal(1, player.GetRating("t1"));
            Assert.Equal(0, player.GetRating("t2"));

            player.AddReward(new TournamentRewardData { tournamentId = "t1", place = 1 });
            Assert.Equal(1, player.rewards[0].place);
        }

        [Fact]
        public void BonusesGrowWithTheRatingRatio()
        {
            var progress = new PvpGoalProgress();
            // Worked cases: equal ratings (4, 4) give 0, (0, 2) gives 1, (3, 10) gives 3 and (10,
            // 3) gives 1.
            Assert.Equal(0, progress.GetAmountOfBonuses(4, 4));
            Assert.Equal(1, progress.GetAmountOfBonuses(0, 2));
            Assert.Equal(3, progress.GetAmountOfBonuses(3, 10));
            Assert.Equal(1, progress.GetAmountOfBonuses(10, 3));
        }

        [Fact]
        public void TournamentsListTakesAnotherAndRefusesAnEmptyOne()
        {
            var tournaments = new TournamentsListContainer();
            var other = new TournamentsListContainer();
            other.AddItem(new CommandsList(new RatingComponent()));
            other.AddItem(new CommandsList());

            // Both entries are taken, including the empty CommandsList, and the call reports true.
            Assert.True(tournaments.AddContainer(other));
            Assert.Equal(2, tournaments.itemList.Count);
            // An empty list and a null list are both refused with false and leave the two entries
            // in place.
            Assert.False(tournaments.AddContainer(new TournamentsListContainer()));
            Assert.False(tournaments.AddContainer(new TournamentsListContainer { itemList = null }));
            Assert.Equal(2, tournaments.itemList.Count);
        }
    }
}
