/*
 * Tags an item with an EquipType value; the component carries no other data or logic.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class EquipComponent : ItemComponent
    {
        public EquipType equipType;

        [Preserve]
        public EquipComponent()
        {
        }
    }
}
