using System.Collections.Generic;
using GarriNix.Common.Money;
using GarriNix.Attributes;

namespace GarriNix.Common.Level
{
    /// <summary>
    /// Level settings: points granted per level, level gates, reward lists for regular and PvP
    /// level-ups, and the price of resetting points. resetPointsPrice is left null.
    /// </summary>
    public class LevelSettingsConfig
    {
        public uint pendingPointsForNewLevel;
        public LevelsRestrictions levelsRestrictions;
        public List<CurrencyContainer> levelUpReward;
        public List<CurrencyContainer> pvpLevelUpReward;
        public CurrencyContainer resetPointsPrice;
        public LevelSettingsConfig()
        {
            levelsRestrictions = new LevelsRestrictions();
            levelUpReward = new List<CurrencyContainer>();
            pvpLevelUpReward = new List<CurrencyContainer>();
        }
    }
}
