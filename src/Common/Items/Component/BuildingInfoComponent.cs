/*
 * Item component that holds the building level settings currently in effect for the item.
 */
namespace GarriNix.Common.Items.Component
{
    using GarriNix.Attributes;
    using GarriNix.Common.Items.Building;

    [RegisteredComponent]
    public class BuildingInfoComponent : ItemComponent
    {
        /// <summary>
        /// Starts as null until settings are assigned.
        /// </summary>
        public BuildingLevelSettings currentSettings;

        [Preserve]
        public BuildingInfoComponent()
        {
        }
    }
}
