/*
 * Craft result that creates a new, unique item based on a database template, with generated
 * modifications and a count that is always 1.
 */
namespace GarriNix.Common.Items.Craft.Results
{
    using System;
    using GarriNix.Attributes;
    using GarriNix.Common.Items.Component;
    using GarriNix.Common.Items.Component.Craft;
    using GarriNix.Common.Items.Enums;

    [RegisteredCraftResult]
    public class GeneratedItemResult : CraftResult
    {
        public Item baseItem;

        [Preserve]
        public GeneratedItemResult()
        {
        }

        public override ItemCategory GetResultCategory()
        {
            return this.baseItem.category;
        }

        public override string GetName()
        {
            return baseItem.name;
        }

        public override string GetDescription()
        {
            return baseItem.GetComponent<DescriptionComponent>()?.description;
        }

        /// <summary>
        /// Builds a new Item with the template's name and category rather than returning the
        /// template itself.
        /// </summary>
        public override ItemCount GetResult(IItemsHandler itemsHandler)
        {
            var itemFromDb = itemsHandler.GetDbItem(baseItem.identifier);
            var craftedItem = new Item(itemFromDb.name, itemFromDb.category);
            // A fresh GUID makes every crafted copy a distinct item, even when it comes from the
            // same base item.
            craftedItem.identifier = Guid.NewGuid().ToString();
            var modificationComponent = itemFromDb.GetComponent<CraftModificationComponent>();

            // The template's EquipComponent is attached only if it exists, so the crafted item can
            // be equipped just as the template can.
            if (itemFromDb.GetComponent<EquipComponent>() != null)
                craftedItem.AddComponent(itemFromDb.GetComponent<EquipComponent>());

            // Items that have an EnduranceComponent get a new NumberOfFightsComponent on the
            // crafted copy.
            if (itemFromDb.GetComponent<EnduranceComponent>() != null)
                craftedItem.AddComponent(new NumberOfFightsComponent());

            // The modification component generates the crafted item's modifications from the base
            // item's identifier.
            craftedItem.AddComponent(modificationComponent.Generate(baseItem.identifier));

            return new ItemCount(craftedItem, 1);
        }

        public override int GetCount()
        {
            return 1;
        }

        public string GetBaseItemId()
        {
            return baseItem.identifier;
        }

    }
}
