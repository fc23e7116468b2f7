/*
 * Item component that stores which belt type the item belongs to.
 */
namespace GarriNix.Common.Items.Component
{
    using GarriNix.Attributes;

    [RegisteredComponent]
    public class BeltComponent : ItemComponent
    {
        /// <summary>
        /// Left at the enum's default value until assigned.
        /// </summary>
        public BeltType beltType;

        [Preserve]
        public BeltComponent()
        { }
    }
}
