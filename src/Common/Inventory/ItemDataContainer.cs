/*
 * Items of one category. The parameterless constructor leaves items null with category None; the
 * other stores the given list reference itself.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Enums;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class ItemDataContainer
    {
        public List<Item> items;
        public ItemCategory category;

        [Preserve]
        public ItemDataContainer()
        {
            items = null;
            category = ItemCategory.None;
        }

        [Preserve]
        public ItemDataContainer(List<Item> items, ItemCategory category)
        {
            this.items = items;
            this.category = category;
        }
    }
}
