/*
 * Pairs an assault type with its data, which holds the mobs and the arena; both are read-only, set
 * only through the constructor, and not checked for null.
 */
using GarriNix.Common.Mobs;
using GarriNix.FightSystem.Fightables;
using GarriNix.Attributes;

namespace GarriNix.Common.AssaultFeature
{
    public class Assault 
    {
        public readonly AssaultData assaultData;
        public readonly AssaultType assaultType;

        [Preserve]
        public Assault(AssaultType assaultType, AssaultData assaultData) 
        {
            this.assaultType = assaultType;
            this.assaultData = assaultData;
        }
    }

}
