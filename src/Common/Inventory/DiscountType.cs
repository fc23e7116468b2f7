/*
 * What a discount targets: one particular item, a whole category, or a rarity.
 */
namespace GarriNix.Common.Inventory
{
    public enum DiscountType
    {
        None,
        ParticularItem,
        ItemCategory,
        ItemRarity,
    }
}
