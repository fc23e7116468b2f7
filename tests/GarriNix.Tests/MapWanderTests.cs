/*
 * Runs a map bot through two thousand refreshes to check that it wanders out to its configured
 * range and back to its start. Each step must stay within the per-update distance on both axes,
 * and the summed offset must never exceed the distance the bot reports. Once its lifetime is over
 * it stops moving. Coordinate distances are plain Euclidean, and the fast form returns the squared
 * value.
 */
using System;
using GarriNix.Common.Bot;
using GarriNix.Common.GeoLocationMap;
using GarriNix.FightSystem;
using GarriNix.FightSystem.Fightables;
using Xunit;

namespace GarriNix.Tests
{
    public class MapWanderTests
    {
        [Fact]
        public void BotWandersOutWithinItsRangeAndBackToStartWhileAlive()
        {
            var info = new PlayerBattleInformation("bot", "bot", 1, null, default, null, null, null, true, null);
            var start = new GeoPos(10, 20);
            // Creating the bot is expected to write the tile, a free PvP state and the start
            // position into the shared battle info. The 60 is tested below against a spawn time 61
            // seconds back.
            var bot = new BotMapData(info, "tile", start, 60);
            var config = new BotMapConfig { distanceToGoInOneUpdate = 0.5, maxDistanceFromStartPoint = 2 };
            Assert.Equal(("tile", PvpState.Free), (info.tileOfPlayer, info.pvpState));
            Assert.Same(start, info.geoPos);

            double x = 0, y = 0;
            int returns = 0;
            bool wentOut = false;
            for (int i = 0; i < 2000; i++)
            {
                bot.RefreshBotData(config);
                Assert.InRange(Math.Abs(bot.GetVectorToAddX()), 0, 0.5);
                Assert.InRange(Math.Abs(bot.GetVectorToAddY()), 0, 0.5);
                x += bot.GetVectorToAddX();
                y += bot.GetVectorToAddY();
                // The straight-line offset from the start may not exceed traveledDistance,
                // allowing a small rounding tolerance.
                Assert.InRange(Math.Sqrt(x * x + y * y), 0, bot.traveledDistance + 1e-4);
                // The upper bound is the range of 2 plus one diagonal step of 0.5 on each axis,
                // 0.5 * sqrt(2) ≈ 0.71, because one step can overshoot the range.
                Assert.InRange(bot.traveledDistance, -1e-4, 2 + 0.5 * Math.Sqrt(2));
                wentOut |= bot.traveledDistance >= 2;
                // A round trip counts once the bot has reached the range and its distance falls
                // back near zero. At that point the summed offset must be back at the origin.
                if (wentOut && bot.traveledDistance < 1e-3)
                {
                    Assert.Equal(0, x, 4);
                    Assert.Equal(0, y, 4);
                    returns++;
                    wentOut = false;
                }
            }
            Assert.True(returns > 3);

            // Setting spawn time 61 seconds back passes the 60 given at construction, so the bot
            // is dead and a refresh leaves its distance unchanged.
            bot.spawnTime = DateTime.UtcNow.AddSeconds(-61);
            Assert.False(bot.IsAlive);
            var travelled = bot.traveledDistance;
            bot.RefreshBotData(config);
            Assert.Equal(travelled, bot.traveledDistance);
        }

        [Fact]
        public void GeoDistancesAreEuclideanInDegrees()
        {
            var a = new GeoPos(1, 2);
            var b = new GeoPos(4, 6);
            Assert.Equal(5, GeoPos.DistanceBetween(a, b), 10);
            // (4-1)^2 + (6-2)^2 = 25, the square of the Euclidean 5, with the order of the
            // arguments not mattering.
            Assert.Equal(25, GeoPos.DistanceBetweenFast(b, a), 10);
            Assert.Equal(0, GeoPos.DistanceBetween(a, a));
            // Invert is expected to swap the coordinates: (2, 1) to (6, 4) is again a 3-4-5
            // triangle.
            Assert.Equal(5, GeoPos.DistanceBetween(a.Invert(), new GeoPos(6, 4)), 10);
        }
    }
}
