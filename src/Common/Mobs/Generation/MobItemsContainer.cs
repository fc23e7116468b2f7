/*
 * Wraps a set of RandomMobItems entries in one object. The set-taking constructor stores the
 * caller's set itself, not a copy, and the parameterless one leaves _items null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;

namespace GarriNix.Common.Mobs.Generation
{
    public class MobItemsContainer
    {
        public HashSet<RandomMobItems> _items;

        public MobItemsContainer(HashSet<RandomMobItems> items)
        {
            _items = items;
        }

        [Preserve]
        public MobItemsContainer()
        { }
    }
}
