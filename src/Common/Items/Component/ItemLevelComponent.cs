/*
 * Holds one integer level, which ItemsLevelDependenciesComponent reads to check minimum-level
 * requirements.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class ItemLevelComponent : ItemComponent
    {
        public int level;

        [Preserve]
        public ItemLevelComponent()
        {
        }
    }
}
