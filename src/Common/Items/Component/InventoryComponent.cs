/*
 * Wraps an Inventory, which the constructor creates so a new component starts with one rather than
 * null.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class InventoryComponent : ItemComponent
    {
        public Inventory inventory;

        [Preserve]
        public InventoryComponent()
        {
            inventory = new Inventory();
        }
    }
}
