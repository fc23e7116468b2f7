/*
 * Names an item and the minimum level that item must reach.
 */
namespace GarriNix.Common.Items.Craft
{
    using GarriNix.Attributes;

    public class ItemLevelDependency
    {
        public string itemId;
        public int minLevel;

        [Preserve]
        public ItemLevelDependency() { }

    }
}
