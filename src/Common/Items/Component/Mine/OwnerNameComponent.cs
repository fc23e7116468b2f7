/*
 * Holds an owner name string, supplied through its only constructor.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Mine
{
	[RegisteredComponent]
    public class OwnerNameComponent : ItemComponent
    {
        public string ownerName;
        [Preserve]
        public OwnerNameComponent(string ownerName)
        {
            this.ownerName = ownerName;
        }
    }
}
