/*
 * Criteria for picking bots: minimum related players, attempt count, level and PvP level deltas,
 * pending points, item-use flags and level ranges per bot type.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Bot
{
    public class BotSelectionSettings
    {
        public int minNumberOfRelatedPlayers;
        public int numberOfAttemptsToFindBotInPlayers;
        public int levelDelta;
        public int pvpLevelDelta;
        public int pendingPointsToAdd;
        public bool useUnbuyableItems;
        public bool useEquippedItems;
        public List<BotLevelToAddRange> botLevelRangeTypes;

        /// <summary>
        /// Static, so it is shared by all instances rather than held per config.
        /// </summary>
        public static string deviceId = "bot";

        [Preserve]
        public BotSelectionSettings()
        {
            botLevelRangeTypes = new List<BotLevelToAddRange>();
        }
    }
}
