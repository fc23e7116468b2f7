/*
 * Read-only pair of a mob list container and arena data for an assault; the constructor stores
 * both references without checks.
 */
using GarriNix.Attributes;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.Common.AssaultFeature
{
    public class AssaultData 
    {
        public readonly MobListContainer mobs;
        public readonly ArenaData arenaData;

        [Preserve]
        public AssaultData(MobListContainer mobs, ArenaData arenaData) 
        {
            this.mobs = mobs;
            this.arenaData = arenaData;
        }
    }

}
