/*
 * Chest tiers by rarity; None comes last, so Common is zero and the default.
 */
namespace GarriNix.Common.Chests
{
    public enum TypeOfChest
    {
        Common,
        Rare,
        Legendary,
        None,
    }
}
