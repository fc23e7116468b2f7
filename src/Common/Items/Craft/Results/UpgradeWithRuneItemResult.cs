/*
 * Upgrade result that applies a rune to the base item by attaching a RuneUpgradeComponent and
 * returning that item with count 1.
 */
namespace GarriNix.Common.Items.Craft.Results
{
    using System;
    using GarriNix.Attributes;
    using GarriNix.Common.Items.Component.Craft;

    [RegisteredCraftResult]
    public class UpgradeWithRuneItemResult : UpgradeItemResult
    {
        public Item runeItem;

        [Preserve]
        public UpgradeWithRuneItemResult()
        {
        }

        public override ItemCount GetResult(IItemsHandler itemsHandler)
        {
            // Returns null when no base item is set, or when the rune is not found in the item
            // database.
            if (itemToUpgrade == null)
                return null;

            var itemFromDb = itemsHandler.GetDbItem(runeItem.identifier);
            if (itemFromDb == null)
                return null;

            // The ItemCount wraps the itemToUpgrade instance itself, so the component added below
            // is attached to that same object.
            var itemCount = new ItemCount()
            {
                item = itemToUpgrade,
                Count = 1
            };

            itemCount.item.AddComponent(
                new RuneUpgradeComponent()
                {
                    runeItem = runeItem,
                    baseItemId = itemToUpgrade.identifier,
                    craftDate = DateTime.UtcNow
                });

            return itemCount;
        }

    }
}
