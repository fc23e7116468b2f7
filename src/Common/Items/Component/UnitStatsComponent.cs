/*
 * Wraps a BasicStats object, which the constructor creates so a new component starts with one.
 */
using GarriNix.Attributes;
using GarriNix.Common.Stats;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class UnitStatsComponent : ItemComponent
    {
        public BasicStats stats;

        [Preserve]
        public UnitStatsComponent()
        {
            stats = new BasicStats();
        }
    }
}
