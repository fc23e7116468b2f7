/*
 * Pairs an item's string id with an integer count.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation
{
    public class RandomMobItemInfo
    {
        public string itemId;
        public int count;

        [Preserve]
        public RandomMobItemInfo()
        { }
    }
}
