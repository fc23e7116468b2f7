/*
 * Tests that a CommandsList holds one command per type family, merges another list's missing
 * commands into itself and finds a command by its base type. They also check that each global
 * event component reports its minutes to the next event from its own interval fields.
 */
using GarriNix.Commands;
using GarriNix.Commands.GlobalEventsCommands;
using GarriNix.Commands.Leaderboard;
using Xunit;

namespace GarriNix.Tests
{
    public class CommandsTests
    {
        [Fact]
        public void CommandsListKeepsOneCommandPerTypeFamilyMergesAndFinds()
        {
            var list = new CommandsList(new RatingComponent { rating = 5 }, new MineRewardsEventComponent());
            // The list still counts 2 and the rating stays 5, so a second RatingComponent does not
            // replace or join the one already held.
            list.AddComponent(new RatingComponent { rating = 7 });
            Assert.Equal(2, list.Count());
            Assert.Equal(5, list.GetComponent<RatingComponent>().rating);

            var other = new CommandsList();
            other.AddComponent(new LeaderboardPositionComponent { position = 3 });
            other.AddComponent(new RatingComponent { rating = 9 });
            // Merging brings the count to 3, so only the leaderboard position is new; the merge
            // returns the list for chaining, and merging null is accepted.
            list.MergeCommandsList(other).MergeCommandsList(null);

            Assert.Equal(3, list.Count());
            Assert.Equal(3, list.GetComponent<LeaderboardPositionComponent>().position);
            // Asking for the base GlobalEventComponent returns the MineRewardsEventComponent held,
            // so lookup matches derived types too.
            Assert.IsType<MineRewardsEventComponent>(list.GetComponent<GlobalEventComponent>());
            Assert.Null(list.GetComponent<StartTournamentComponent>());
        }

        [Fact]
        public void EachGlobalEventAnswersItsMinutesFromItsFields()
        {
            Assert.Equal(15, new MineRewardsEventComponent { timeBetweenEventsInMinutes = 15 }.GetMinutesBeforeNextTimeEvent());
            Assert.Equal(60, new RecountLeaderboardEventComponent { timeBetweenEventsInMinutes = 60 }.GetMinutesBeforeNextTimeEvent());
            Assert.Equal(5, new RefreshChestsEventComponent { timeBetweenEventsInMinutes = 5 }.GetMinutesBeforeNextTimeEvent());

            var capture = new CaptureMinesEventComponent { minTimeBetweenEventsInMinutes = 30, maxTimeBetweenEventsInMinutes = 32 };
            // With min 30 and max 32 the test expects 30 or 31, so the maximum is treated as
            // excluded; with equal bounds the result is exactly 30.
            Assert.InRange(capture.GetMinutesBeforeNextTimeEvent(), 30, 31);
            capture.maxTimeBetweenEventsInMinutes = 30;
            Assert.Equal(30, capture.GetMinutesBeforeNextTimeEvent());
        }
    }
}
