/*
 * Describes a unit group as a list of units plus a list of additional units, with a minimum and
 * maximum count for the additional ones. The constructor creates both lists empty, but leaves both
 * counts at zero.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Mobs.Generation
{
    public class RandomUnitGroupGenerationInfo
    {
        public List<UnitGenerationParameters> units;
        public List<UnitGenerationParameters> additionalUnits;
        public int additionalMinCount;
        public int additionalMaxCount;

        [Preserve]
        public RandomUnitGroupGenerationInfo()
        {
            units = new List<UnitGenerationParameters>();
            additionalUnits = new List<UnitGenerationParameters>();
        }
    }
}
