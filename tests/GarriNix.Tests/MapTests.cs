/*
 * Checks that a saved chest list finds, changes and removes a chest only when every field of the
 * probe matches. Matching goes by field equality, not by reference. It also checks how faction win
 * totals become coefficients, where each total is divided by the sum of the positive totals.
 */
using System.Collections.Generic;
using GarriNix.Common.Chests;
using GarriNix.Common.Factions;
using Xunit;

namespace GarriNix.Tests
{
    public class MapTests
    {
        /// <summary>
        /// Builds a rare chest that varies only by id and x, so two calls with the same arguments
        /// give separate objects with equal fields.
        /// </summary>
        private static ChestInfoSave Chest(string id, double x) =>
            new ChestInfoSave { tileId = "tile", uniqueIdForTile = id, posX = x, posY = 2, type = TypeOfChest.Rare };

        [Fact]
        public void ChestsAreFoundRemovedAndChangedByFullEqual()
        {
            var saved = new ChestDictionarySave();
            var first = Chest("1", 1);
            var second = Chest("2", 1);
            first.mimicData = new MimicData { lives = 2 };
            second.mimicData = new MimicData { lives = 2 };
            saved.chests.AddRange(new[] { first, second });

            // A freshly built probe with equal fields finds the stored object itself.
            Assert.Same(first, saved.GetChest(Chest("1", 1)));
            // Same id but x of 1.5 instead of 1 misses, so position is part of the match.
            Assert.Null(saved.GetChest(Chest("1", 1.5)));

            // Lives drop from 2 to 1 on the matching chest only, although the other chest holds an
            // equal mimic state.
            saved.ChangeMimicLives(Chest("1", 1), -1);
            Assert.Equal(1, first.mimicData.lives);
            Assert.Equal(2, second.mimicData.lives);

            Assert.True(saved.RemoveChest(Chest("1", 1)));
            // The second removal finds nothing because the chest is already gone, and the
            // remaining chest is not marked disposed.
            Assert.False(saved.RemoveChest(Chest("1", 1)));
            Assert.False(second.disposed);
            Assert.False(saved.RemoveChest(Chest("3", 1)));
        }

        [Fact]
        public void FactionCoefficientsAreSharesOfPositiveWins()
        {
            var coeffs = FactionStaticInformation.FormCoeffsForFactions(new Dictionary<FactionOfHero, double>
            {
                { FactionOfHero.Centurions, 30 }, { FactionOfHero.Judicators, 10 },
                { FactionOfHero.Scriptors, -5 }, { FactionOfHero.None, 20 }
            });
            // The positive totals outside None sum to 30 + 10 = 40, giving 30/40 = 0.75 and 10/40
            // = 0.25. The negative faction gets 0, and None is divided by the same 40: 20/40 =
            // 0.5.
            Assert.Equal(0.75, coeffs[FactionOfHero.Centurions]);
            Assert.Equal(0.25, coeffs[FactionOfHero.Judicators]);
            Assert.Equal(0, coeffs[FactionOfHero.Scriptors]);
            Assert.Equal(0.5, coeffs[FactionOfHero.None]);

            // With no positive total besides None, the expected result is an empty dictionary.
            Assert.Empty(FactionStaticInformation.FormCoeffsForFactions(new Dictionary<FactionOfHero, double>
            {
                { FactionOfHero.None, 20 }, { FactionOfHero.Centurions, -1 }
            }));
        }
    }
}
