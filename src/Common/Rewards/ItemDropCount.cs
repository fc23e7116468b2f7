/*
 * Pairs an item id with how many times it has dropped; DropRestrictionData keeps one per item id
 * and adds to dropCount.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards
{
    public class ItemDropCount
    {
        public string itemId;
        public int dropCount;

        [Preserve]
        public ItemDropCount()
        {
        }

        [Preserve]
        public ItemDropCount(string itemId, int count)
        {
            this.itemId = itemId;
            this.dropCount = count;
        }
    }
}
