/*
 * Holds config-wide settings for generated units: difficulty multipliers, tier difficulty
 * dependencies, and defaults for the name, base stats, stat distribution chances and inventory.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;

namespace GarriNix.Common.Mobs.Generation
{
    public class RandomUnitsConfig
    {
        /// <summary>
        /// Entries are DifficultyMultiplier pairs, and nothing in this type orders them or keeps
        /// the difficulties unique.
        /// </summary>
        public List<DifficultyMultiplier> difficultyPointsMultiplier;
        public List<TierDifficultyDependencies> tiersDifficultyDependencies;

        public string defaultUnitName;

        public BasicStats defaultBaseValues;
        public Dictionary<StatCategory, double> defaultStatsDistributionChances;
        public Items.Inventory defaultInventory;

        [Preserve]
        public RandomUnitsConfig()
        {
            difficultyPointsMultiplier = new List<DifficultyMultiplier>();
            tiersDifficultyDependencies = new List<TierDifficultyDependencies>();
            defaultStatsDistributionChances = new Dictionary<StatCategory, double>();
            defaultBaseValues = new BasicStats();
            defaultInventory = new Items.Inventory();
        }
    }
}
