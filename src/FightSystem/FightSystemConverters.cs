/*
 * Combines several MobListContainer objects into one new container by passing each non-null one to
 * AddContainer in list order.
 */
using System.Collections.Generic;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.FightSystem
{
    public static class FightSystemConverters
    {
        public static MobListContainer MergeMobListContainers(List<MobListContainer> containers)
        {
            var mobListContainer = new MobListContainer();
            // A null list throws, while null entries inside it are skipped.
            foreach (var container in containers)
            {
                if (container != null)
                    mobListContainer.AddContainer(container);
            }
            return mobListContainer;
        }
    }
}
