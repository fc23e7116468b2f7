/*
 * Craft result that yields a fixed count of an existing item. Its display data comes from the
 * configured item, and the delivered item is fetched from the item database.
 */
namespace GarriNix.Common.Items.Craft.Results
{
    using GarriNix.Attributes;
    using GarriNix.Common.Items.Component;
    using GarriNix.Common.Items.Enums;

    [RegisteredCraftResult]
    public class ExistItemsResult : CraftResult
    {
        public Item itemResult;
        public int count;

        [Preserve]
        public ExistItemsResult()
        {
        }

        public override ItemCategory GetResultCategory()
        {
            return this.itemResult.category;
        }

        public override string GetName()
        {
            return itemResult.name;
        }

        public override string GetDescription()
        {
            // Returns null when the item has no DescriptionComponent.
            return itemResult.GetComponent<DescriptionComponent>()?.description;
        }

        public override ItemCount GetResult(IItemsHandler itemsHandler)
        {
            // The returned ItemCount holds the handler's database item, not itemResult itself,
            // paired with the configured count.
            var itemFromDb = itemsHandler.GetDbItem(itemResult.identifier);
            return new ItemCount(itemFromDb, count);
        }

        public override int GetCount()
        {
            return count;
        }

        public string GetResultId()
        {
            return itemResult.identifier;
        }
    }
}
