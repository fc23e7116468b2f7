/*
 * One page of items for a category, with the index of the last item sent, the category's total and
 * a hash sum of that category. NeedRequestMore and GetPercentage both measure progress as
 * lastItemIndex + 1 items against the total.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Hash;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class ItemDataResponse
    {
        public ItemDataContainer itemDataContainer;

        public int lastItemIndex;
        public int totalItemsInCategory;

        public HashSum hashSumOfCategory;

        [Preserve]
        [JsonConstructor]
        public ItemDataResponse()
        {
        }

        public ItemDataResponse(List<Item> items, ItemCategory category, int lastItemIndex,
            int totalItemsInCategory, HashSum hashSumOfCategory)
        {
            itemDataContainer = new ItemDataContainer(items, category);
            this.lastItemIndex = lastItemIndex;
            this.totalItemsInCategory = totalItemsInCategory;

            this.hashSumOfCategory = hashSumOfCategory;
        }


        public bool NeedRequestMore()
        {
            // For example, lastItemIndex 49 with a total of 120 gives 50 < 120, so more pages are
            // needed.
            return lastItemIndex + 1 < totalItemsInCategory;
        }

        public string GetPercentageToString()
        {
            return $"{GetPercentage()}%";
        }

        public float GetPercentage()
        {
            // An empty category counts as complete, which also avoids dividing by zero; index 49
            // of 120 gives about 41.67.
            if (totalItemsInCategory == 0) return 100f;
            var currentItems = lastItemIndex + 1;
            return currentItems >= totalItemsInCategory ? 100f : (100f * currentItems) / totalItemsInCategory;
        }
    }
}
