/*
 * Data holders for unit generation: tier ranges keyed by difficulty, a group of parameter objects
 * to generate from, and a group of finished unit items.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation
{
    /// <summary>
    /// RandomUnitProvider.GetTierByDifficulty treats minDifficulty and maxDifficulty as an
    /// inclusive range.
    /// </summary>
    public class TierDifficultyDependencies
    {
        public MobTier tier;
        public int minDifficulty;
        public int maxDifficulty;

        [Preserve]
        public TierDifficultyDependencies()
        {
        }
    }

    public class RandomUnitGroup
    {
        public List<UnitGenerationParameters> unitsGenerationParameters;

        [Preserve]
        public RandomUnitGroup(List<UnitGenerationParameters> unitsGenerationParameters)
        {
            this.unitsGenerationParameters = unitsGenerationParameters;
        }

        [Preserve]
        public RandomUnitGroup()
        {
            unitsGenerationParameters = new List<UnitGenerationParameters>();
        }
    }

    public class UnitGroup
    {
        public List<Item> units;

        [Preserve]
        public UnitGroup()
        {
            units = new List<Item>();
        }
    }
}
