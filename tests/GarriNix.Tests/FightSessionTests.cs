/*
 * Exercises the helpers around a single fight: player statuses after damage or leaving, per-player
 * ordering of turn results, invite and readiness tracking, time-indexed room snapshots, room
 * entry, and moving a fighter's state between instances. Small helpers build health-only results
 * and push them through ApplyResults with the fixture's stats, on fixture players that start at
 * 200 health. Each fact builds its own controllers, so no state carries over between tests.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Stats;
using GarriNix.FightSystem;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.Network.Assistants;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.FightSystem.OvertimeEffects;
using Xunit;

namespace GarriNix.Tests
{
    public class FightSessionTests
    {
        /// <summary>
        /// Builds a result that changes only Health on the named target by difference, with
        /// needToSave set; a negative difference is damage.
        /// </summary>
        static ResultContainer Hit(string target, double difference) => new ResultContainer
        {
            target = target,
            statChange = new StatChange { affectedStat = StatCategory.Health, difference = difference, needToSave = true }
        };

        /// <summary>
        /// Passes the results in the given order to ApplyResults together with the shared fixture
        /// stats.
        /// </summary>
        static void Take(IFightable fighter, params ResultContainer[] results)
            => fighter.ApplyResults(results.ToList(), FightFixture.Stats);

        /// <summary>
        /// An unequipped fixture player; its identifier is what Hit targets and status lookups
        /// match against.
        /// </summary>
        static PlayerFightData Player(string id) => FightFixture.Player(new List<Item>(), id: id);

        [Fact]
        public void StatusesFollowDeathsAndALeaver()
        {
            var one = Player("one");
            var two = Player("two");
            var players = new List<IPvpable> { one, two };
            var statuses = new FightStatusController(new[] { "one", "two" });

            // 200 - 150 leaves 50 health, so player two is still alive: its status stays
            // StartingUp and the fight goes on.
            Take(two, Hit("two", -150));
            statuses.ChangeStatusesAfterApplying(players);
            Assert.False(statuses.FightHasEnded());
            Assert.Equal(FightStatusType.StartingUp, statuses.GetStatusOfPlayer("two").fightStatusType);

            // Another 50 brings health to 0, which the test expects to count as death: two is
            // finished and Lost and the fight has ended, while one stays StartingUp instead of
            // being marked Won.
            Take(two, Hit("two", -50));
            statuses.ChangeStatusesAfterApplying(players);
            Assert.True(statuses.FightHasEnded());
            Assert.Equal((FightStatusType.FinishedPlaying, ResultOfFight.Lost),
                (statuses.GetStatusOfPlayer("two").fightStatusType, statuses.GetStatusOfPlayer("two").resultOfFight));
            Assert.Equal(FightStatusType.StartingUp, statuses.GetStatusOfPlayer("one").fightStatusType);

            // A fresh controller with no damage at all: leaving by itself ends the fight, the
            // leaver loses and the remaining player wins.
            var left = new FightStatusController(new[] { "one", "two" });
            left.PlayerLeft("one");
            Assert.True(left.FightHasEnded());
            Assert.Equal(ResultOfFight.Lost, left.GetStatusOfPlayer("one").resultOfFight);
            Assert.Equal(ResultOfFight.Won, left.GetStatusOfPlayer("two").resultOfFight);
        }

        [Fact]
        public void EachPlayerGetsHisResultsInOrder()
        {
            // Two turns that mix targets, so the per-player lists must be gathered from both.
            var first = new FightTurnResult { results = new List<ResultContainer> { Hit("one", -1), Hit("two", -2), Hit("one", -3) } };
            var second = new FightTurnResult { results = new List<ResultContainer> { Hit("two", -4), Hit("one", -5) } };
            var controller = new ResultController();
            controller.AddResult(first, 2);
            controller.AddResult(second, 1);

            // Count totals the results of all added turns, 3 + 2 = 5.
            Assert.Equal(5, controller.Count());
            // The expected order is the order the turns were added, then the order inside each
            // turn: -1 and -3 from the first, -5 from the second.
            Assert.Equal(new double[] { -1, -3, -5 }, controller.GetOrderedResultsFor("one").Select(a => a.statChange.difference));
            Assert.Equal(new double[] { -2, -4 }, controller.GetOrderedResultsFor("two").Select(a => a.statChange.difference));
            controller.ClearResults();
            Assert.Equal(0, controller.Count());
        }

        [Fact]
        public void FightStartsWhenEveryoneAcceptedAndIsReady()
        {
            var logger = new TestLogger();
            // Tracks two players; the test logger collects every error the controller reports.
            var readiness = new PlayerReadinessController(logger, 2);
            readiness.AcceptedInvite("one");
            readiness.ReadyFoFight("one");
            readiness.AcceptedInvite("one");
            Assert.False(readiness.EveryoneAcceptedInvite());
            // Only one of the two players has accepted; the three calls so far leave two logged
            // errors.
            Assert.Equal(2, logger.errors.Count);

            readiness.AcceptedInvite("two");
            readiness.ReadyFoFight("one");
            readiness.ReadyFoFight("one");
            // Both have now accepted, but being ready needs the second player's ReadyFoFight too.
            Assert.True(readiness.EveryoneAcceptedInvite());
            Assert.False(readiness.EveryoneReadyToStart());
            readiness.ReadyFoFight("two");
            Assert.True(readiness.EveryoneReadyToStart());
            // By this point one more error has been logged, three in all.
            Assert.Equal(3, logger.errors.Count);

            // Clear resets acceptance, so afterwards nobody counts as having accepted.
            readiness.Clear();
            Assert.False(readiness.EveryoneAcceptedInvite());
        }

        [Fact]
        public void SnapshotsHoldClonedFightersThatTakeResults()
        {
            // The counter hands out 0 and then 1 to the two snapshots, which is why the next value
            // asked for at the end is 2.
            var counter = new CommandCounter();
            var player = Player("one");
            var mob = FightFixture.Mob(FightFixture.MobUnit());
            var snapshots = new RoomSnapshotController();
            // Snapshots at client times 100 and 200, each holding clones of the player and the
            // mob.
            foreach (var time in new[] { 100, 200 })
                snapshots.AddSnapShot(new RoomSnapshot(new MessageAppender(time, counter.GetNext()),
                    new List<IFightable> { (IFightable)player.Clone(), (IFightable)mob.Clone() }));

            // Lookup picks the latest snapshot at or before the client time: 50 is before any and
            // gives null, 100 matches the first exactly, 250 falls back to the one at 200.
            Assert.Null(snapshots.GetTheMomentAtClientTime(new MessageAppender(50, 0)));
            Assert.Equal(0, snapshots.GetTheMomentAtClientTime(new MessageAppender(100, 0)).messageAppender.numberOfCommand);
            var moment = snapshots.GetTheMomentAtClientTime(new MessageAppender(250, 0));
            Assert.Equal(1, moment.messageAppender.numberOfCommand);
            // Looking snapshots up takes no numbers from the counter.
            Assert.Equal(2, counter.GetNext());

            Assert.Equal(new[] { "one", "mob" }, moment.fighters.Select(a => a.GetIdentifier()));
            // Each clone still takes results as a fighter: 200 - 30 = 170.
            foreach (var clone in moment.fighters)
            {
                Take(clone, Hit(clone.GetIdentifier(), -30));
                Assert.Equal(170, FightFixture.Health(clone));
            }

            // Clear drops every snapshot, so even a late time finds nothing.
            snapshots.Clear();
            Assert.Null(snapshots.GetTheMomentAtClientTime(new MessageAppender(250, 0)));
        }

        [Fact]
        public void RoomIsEnteredByInviteOrBySearch()
        {
            // A fresh room accepts a null id, which the test reads as entry by invite; while
            // taken, a second entry is refused.
            var room = new RoomIdentification();
            Assert.True(room.EnterRoom(null));
            Assert.False(room.IsFree());
            Assert.Contains("Invite", room.ToString());
            Assert.False(room.EnterRoom("found"));

            // Once freed, an empty id is refused and a real one is kept and reported as a search
            // entry.
            room.MakeFree();
            Assert.False(room.EnterRoom(""));
            Assert.True(room.EnterRoom("found"));
            Assert.Equal("found", room.RoomId());
            Assert.Contains("Searching", room.ToString());
        }

        [Fact]
        public void TransportedFighterIsTakenBackOnlyByTheSameIdentifier()
        {
            // The sent player is at 160 health with one endless effect when its state is packed.
            var sent = Player("one");
            Take(sent, Hit("one", -40));
            sent.GetOverTimeEffects().effects.Add(new OverTimeEffect { identificator = "aura", endless = true });
            var transported = sent.GetInformationToTransport();

            // A player with a different identifier ignores the packed state and keeps full health.
            var stranger = Player("two");
            stranger.ApplyTransportedInformation(transported);
            Assert.Equal(200, FightFixture.Health(stranger));

            // The same identifier takes back both the 160 health and the single effect.
            var received = Player("one");
            received.ApplyTransportedInformation(transported);
            Assert.Equal(160, FightFixture.Health(received));
            Assert.Equal("aura", Assert.Single(received.GetOverTimeEffects().effects).identificator);
        }
    }
}
