/*
 * Bot settings that group the name pool, request timing, selection, map, random-unit and stats
 * configs.
 */
using System.Collections.Generic;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Attributes;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem;

namespace GarriNix.Common.Bot
{
    public class BotConfig
    {
        public List<string> randomBotNames;
        public int howMuchTimeForBotRequest;
        public BotSelectionSettings botSettings;
        public BotMapConfig botMapConfig;
        public RandomUnitsConfig randomUnitsConfig;
        public UnitStatsConfig unitStatsConfig;
        
        [Preserve]
        public BotConfig()
        {
            // The constructor fills every sub-config so none starts null; randomBotNames is left
            // unset.
            botSettings = new BotSelectionSettings();
            botMapConfig = new BotMapConfig();
            randomUnitsConfig = new RandomUnitsConfig();
            unitStatsConfig = new UnitStatsConfig();
        }
    }
}
