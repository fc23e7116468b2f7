/*
 * Holds a set of RandomMobTemplate entries. The set-taking constructor keeps the given set itself,
 * not a copy, so later changes made by the caller show up here. The parameterless constructor
 * leaves templates null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;

namespace GarriNix.Common.Mobs.Generation
{
    public class MobTemplatesContainer
    {
        public HashSet<RandomMobTemplate> templates;

        public MobTemplatesContainer(HashSet<RandomMobTemplate> mobTemplates)
        {
            templates = mobTemplates;
        }

        [Preserve]
        public MobTemplatesContainer()
        { }
    }
}
