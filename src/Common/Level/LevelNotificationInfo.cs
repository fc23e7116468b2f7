/*
 * Level-up notice carrying regular and PvP level data, a gain flag and a money list for each kind,
 * and a level-up reward; both money lists start empty.
 */
using System.Collections.Generic;
using GarriNix.Common.Money;
using GarriNix.Common.Rewards;
using GarriNix.Attributes;

namespace GarriNix.Common.Level
{
    public class LevelNotificationInfo
    {
        public PvpLevelData pvpLevelData;
        public LevelData levelData;
        public List<CurrencyContainer> money;
        public List<CurrencyContainer> pvp_money;
        public bool gotNewLevel;
        public bool gotNewPvpLevel;
        public RewardData levelUpReward;
        [Preserve]
        public LevelNotificationInfo()
        {
            money = new List<CurrencyContainer>();
            pvp_money = new List<CurrencyContainer>();
        }
    }
}
