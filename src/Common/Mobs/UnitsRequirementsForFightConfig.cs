/*
 * Holds a list of UnitRequirementsConfig entries, created empty, and the list can hold any
 * subclass of that base.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs
{
    public class UnitsRequirementsForFightConfig
    {
        public List<UnitRequirementsConfig> requirementsMap;

        [Preserve]
        public UnitsRequirementsForFightConfig()
        {
            requirementsMap = new List<UnitRequirementsConfig>();
        }
    }
}
