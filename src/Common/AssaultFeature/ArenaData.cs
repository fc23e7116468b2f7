/*
 * Wraps an arena type that is set once in the constructor and is read-only afterwards; AssaultData
 * holds one of these next to its mobs.
 */
using GarriNix.Attributes;
using GarriNix.Extension;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;

namespace GarriNix.Common.AssaultFeature
{
    public class ArenaData
    {
        public readonly ArenaTypes arenaType;

        [Preserve]
        public ArenaData(ArenaTypes arenaType)
        {
            this.arenaType = arenaType;
        }
    }
}
