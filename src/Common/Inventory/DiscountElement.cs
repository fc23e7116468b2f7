/*
 * One discount target: a discount type plus an item id, category and rarity.
 */
using GarriNix.Common.Items.Enums;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class DiscountElement
    {
        public DiscountType Type;
        public string ItemId;
        public ItemCategory Category;
        public ItemRarity Rarity;


        [Preserve]
        public DiscountElement()
        {
        }
    }
}
