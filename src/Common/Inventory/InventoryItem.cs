/*
 * An item id with a stack count.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class InventoryItem
    {
        public string ItemID;
        public int Count;

        [Preserve]
        [JsonConstructor]
        public InventoryItem()
        {
        }

        public InventoryItem(string id, int count)
        {
            ItemID = id;
            Count = count;
        }

        public override string ToString()
        {
            // For example, ("sword", 3) gives "id: sword count=3 " with a trailing space.
            return $"id: {ItemID} count={Count} ";
        }
    }
}
