/*
 * Craft result that raises an item to a new level, producing a single item that keeps the original
 * identifier.
 */
namespace GarriNix.Common.Items.Craft.Results
{
    using System;
    using GarriNix.Attributes;
    using GarriNix.Common.Items.Component;
    using GarriNix.Common.Items.Component.Craft;
    using GarriNix.Common.Items.Enums;

    [RegisteredCraftResult]
    public class LevelupItemResult : CraftResult
    {
        public Item itemToUpgrade;
        public int newLevel;

        [Preserve]
        public LevelupItemResult()
        {
        }

        public override ItemCategory GetResultCategory()
        {
            return this.itemToUpgrade.category;
        }

        public override string GetName()
        {
            return this.itemToUpgrade.name;
        }

        public override string GetDescription()
        {
            return this.itemToUpgrade.GetComponent<DescriptionComponent>()?.description;
        }

        public override ItemCount GetResult(IItemsHandler itemsHandler)
        {
            // The new Item reuses the original identifier, so it refers to the same item. Within
            // this method, only the two components below are added to it.
            var resultItem = new Item(this.itemToUpgrade.name, this.itemToUpgrade.category)
            {
                identifier = this.itemToUpgrade.identifier
            };

            resultItem.AddComponent(new ItemLevelComponent()
            {
                level = this.newLevel
            });

            // Records the original item's identifier and the craft time in UTC.
            resultItem.AddComponent(
                new CraftedItemComponent()
                {
                    baseItemId = this.itemToUpgrade.identifier,
                    craftDate = DateTime.UtcNow
                });

            return new ItemCount(resultItem, 1);
        }

        public override int GetCount()
        {
            return 1;
        }
    }
}
