/*
 * Wraps a set of BossMapInfo entries; the parameterless constructor leaves the set null, while the
 * other stores the given set itself.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.BossesOnMap
{
    public class BossMapInfoContainer
    {
        public HashSet<BossMapInfo> container;

        [Preserve]
        public BossMapInfoContainer()
        {
        }
        [Preserve]
        public BossMapInfoContainer(HashSet<BossMapInfo> container)
        {
            this.container = container;
        }
    }
}
