using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Craft
{
    /// <summary>
    /// Marks an item made by crafting: the item it was made from and when.
    /// </summary>
    [RegisteredComponent]
    public class CraftedItemComponent : ItemComponent
    {
        public string baseItemId;
        public DateTime craftDate;

        [Preserve]
        public CraftedItemComponent()
        {
        }
    }
}
