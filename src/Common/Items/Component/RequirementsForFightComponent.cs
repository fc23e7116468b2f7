/*
 * Wraps one RequirementsForFight object, which stays null until assigned because the constructor
 * sets nothing.
 */
using GarriNix.Attributes;
using GarriNix.Common.Inventory;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class RequirementsForFightComponent : ItemComponent
    {
        public RequirementsForFight requirements;

        [Preserve]
        public RequirementsForFightComponent()
        {
        }
    }
}
