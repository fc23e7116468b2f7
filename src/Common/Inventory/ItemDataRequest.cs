/*
 * Requests the items of one category; lastItemIndex defaults to -1, which ItemDataResponse's +1
 * arithmetic reads as zero items received.
 */
using GarriNix.Common.Items.Enums;
using GarriNix.Attributes;
namespace GarriNix.Common.Inventory
{
    public class ItemDataRequest
    {
        public ItemCategory Category;
        public int lastItemIndex;

        [Preserve]
        public ItemDataRequest()
        {
        }

        public ItemDataRequest(ItemCategory category, int lastItemIndex = -1)
        {
            Category = category;
            this.lastItemIndex = lastItemIndex;
        }
    }
}
