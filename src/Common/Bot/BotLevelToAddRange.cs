/*
 * For one bot type, the range of levels added to a bot, from minLevelToAdd to maxLevelToAdd.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Bot
{
    public class BotLevelToAddRange
    {
        public BotType botType;
        public int minLevelToAdd;
        public int maxLevelToAdd;

        [Preserve]
        public BotLevelToAddRange()
        {
        }
    }
}
