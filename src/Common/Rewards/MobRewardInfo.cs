/*
 * Holds a mob list container and unit generation parameters as public fields; both start null.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.Common.Rewards
{
    public class MobRewardInfo
    {
        [Preserve]
        public MobRewardInfo()
        {
        }

        public MobListContainer mob;
        public UnitGenerationParameters generationParameters;
    }
}
