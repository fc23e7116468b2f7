/*
 * Abstract base type that holds one RequirementsForFight value for its subclasses.
 */
using GarriNix.Attributes;
using GarriNix.Common.Inventory;

namespace GarriNix.Common.Mobs
{
    [RegisteredComponent]
    public abstract class UnitRequirementsConfig
    {
        public RequirementsForFight requirements;

        [Preserve]
        protected UnitRequirementsConfig()
        { }
    }
}
