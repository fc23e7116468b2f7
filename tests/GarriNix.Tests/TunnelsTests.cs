/*
 * Tests tunnel and tutorial data. TunnelSavedData copies a tunnel's id, its nodes in order and its
 * challenges, and expires at the last second of the current UTC day. Only the timed tunnel
 * challenge gets a deadline of now plus its seconds. Tunnel nodes and tutorials give their mobs
 * distinct identifiers and find the same instance by id, returning null for an unknown or null id.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Common.Tunnels;
using GarriNix.Common.Tunnels.DataToSave;
using GarriNix.Common.Tutorial;
using Xunit;

namespace GarriNix.Tests
{
    public class TunnelsTests
    {
        /// <summary>
        /// CloseTimeInSeconds defaults to 0 for challenges with no time limit.
        /// </summary>
        private static TunnelChallengeData Challenge(string id, ChallengeType type, float seconds = 0) =>
            new TunnelChallengeData { IdOffChallenge = id, Type = type, CloseTimeInSeconds = seconds };

        [Fact]
        public void SavedTunnelHoldsOneNodePerNodeAndChallengeDeadlines()
        {
            var node = new TunnelNodeData { IdOffNode = "n1" };
            node.Challenges.Add(Challenge("nc", ChallengeType.CloseNodeWithoutCrit));
            // Node n2 has a null Challenges list, which the saved node stores as an empty list.
            var tunnel = new TunnelData { IdOffTunnel = "t", Nodes = new List<TunnelNodeData> { node, new TunnelNodeData { IdOffNode = "n2", Challenges = null } } };
            tunnel.Challenges.Add(Challenge("time", ChallengeType.CloseTunnelInTime, 600));
            tunnel.Challenges.Add(Challenge("plain", ChallengeType.CloseNodeWithoutConsumables));

            // Taken before the constructor so the timed challenge's deadline can be bracketed
            // between two clock reads.
            var before = DateTime.UtcNow;
            var saved = new TunnelSavedData(tunnel, true);

            Assert.Equal(("t", true), (saved.TunnelId, saved.OpenedForMoney));
            // The last second of the current UTC day.
            Assert.Equal(DateTime.UtcNow.Date.AddDays(1).AddSeconds(-1), saved.ExpirationDate);
            Assert.Equal(new[] { "n1", "n2" }, saved.NodesSavedData.ConvertAll(a => a.NodeId));
            Assert.Equal("nc", Assert.Single(saved.NodesSavedData[0].ChallengesSavedData).ChallengeId);
            Assert.Empty(saved.NodesSavedData[1].ChallengesSavedData);

            Assert.Equal(new[] { "time", "plain" }, saved.ChallengesSavedData.ConvertAll(a => a.ChallengeId));
            var deadline = saved.ChallengesSavedData[0].ExpirationDate;
            // CloseTunnelInTime with 600 s gives now + 600, which must fall between the two clock
            // reads plus 600.
            Assert.InRange(deadline, before.AddSeconds(600), DateTime.UtcNow.AddSeconds(600));
            // The challenge with no time limit keeps the default date.
            Assert.Equal(default, saved.ChallengesSavedData[1].ExpirationDate);
        }

        [Fact]
        public void NodeMobsGetDistinctIdsAndAreFoundByThem()
        {
            // Two plain rats and one unique "boss" from additionalUnits.
            var node = new TunnelNodeData { unitGroup = new RandomUnitGroupGenerationInfo() };
            node.unitGroup.units.Add(new MobGenerationParameters { look = MobLookType.Rat });
            node.unitGroup.units.Add(new MobGenerationParameters { look = MobLookType.Rat });
            node.unitGroup.additionalUnits.Add(new UniqueMobGenerationParameters { uniqueMobId = "boss" });

            node.SetUniqueIdentificatorsToMobs();
            var all = node.GetAllMobLooksInNode();
            // Three distinct identifiers, so the two identical rats and the boss all end up with
            // different ids.
            Assert.Equal(3, new HashSet<string>(all.ConvertAll(a => a.identificator)).Count);
            foreach (var mob in all)
                Assert.Same(mob, node.GetMobWithId(mob.identificator));
            Assert.Null(node.GetMobWithId("other"));
            // A null id on a node with no mobs gives null and does not throw.
            Assert.Null(new TunnelNodeData().GetMobWithId(null));
        }

        [Fact]
        public void TutorialMobsGetTutorialIdPlusIndexAndAreFoundByThem()
        {
            var tutorial = new TutorialData { IdOfTutorial = "intro" };
            tutorial.unitsGenerationParameters.Add(new MobGenerationParameters());
            tutorial.unitsGenerationParameters.Add(new UniqueMobGenerationParameters());

            tutorial.GenerateUniqueIdentifiers();
            // Ids are the tutorial id followed by the list index, so "intro0" and "intro1". Past
            // the end, "intro2" finds nothing.
            Assert.Same(tutorial.unitsGenerationParameters[0], tutorial.GetMobById("intro0"));
            Assert.Same(tutorial.unitsGenerationParameters[1], tutorial.GetMobById("intro1"));
            Assert.Null(tutorial.GetMobById("intro2"));
        }
    }
}
