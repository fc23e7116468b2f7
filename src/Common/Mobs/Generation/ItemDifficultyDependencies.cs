/*
 * Ties one item entry, a string id plus a count, to a difficulty range given by minDifficulty and
 * maxDifficulty.
 */
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Stats;

namespace GarriNix.Common.Mobs.Generation
{
    public class ItemDifficultyDependencies
    {
        public RandomMobItemInfo itemInfo;
        public int minDifficulty;
        public int maxDifficulty;

        [Preserve]
        public ItemDifficultyDependencies()
        { }
    }
}
