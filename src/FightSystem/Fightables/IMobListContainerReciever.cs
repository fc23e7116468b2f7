/*
 * Contract for a receiver of mob lists, each tied to one MobCategory.
 */
using GarriNix.Common.Mobs;

namespace GarriNix.FightSystem.Fightables
{
    public interface IMobListContainerReciever
    {
        MobCategory Category { get; }

        void OnMobListRecieve(MobListContainer mobListContainer);
    }
}
