/*
 * Map-bot tunables; BotMapData.RefreshBotData reads distanceToGoInOneUpdate as the step size and
 * maxDistanceFromStartPoint as the turn-back distance.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Bot
{
    public class BotMapConfig
    {
        public double generationInTileChance;
        public int minLifeTime;
        public int maxLifeTime;
        public double botRejectBattleChance;
        public double distanceToGoInOneUpdate;
        public double maxDistanceFromStartPoint;
        public int updateTimeDelta;

        [Preserve]
        public BotMapConfig()
        {
        }
    }
}
