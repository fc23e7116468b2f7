/*
 * Wraps a list of item categories, which starts empty or is taken from the caller.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items
{
    public class CategoriesContainer
    {
        public List<ItemCategory> categories;

        [Preserve]
        [JsonConstructor]
        public CategoriesContainer()
        {
            categories = new List<ItemCategory>();
        }

        public CategoriesContainer(List<ItemCategory> categories)
        {
            // Stores the caller's list itself, not a copy, so both sides share later changes.
            this.categories = categories;
        }
    }
}
