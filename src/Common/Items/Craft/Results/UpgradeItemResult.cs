/*
 * Abstract base for results that upgrade an existing item. The item is supplied at run time
 * through SetBaseItem, and subclasses build the upgraded item in GetResult.
 */
namespace GarriNix.Common.Items.Craft.Results
{
    using GarriNix.Attributes;
    using GarriNix.Common.Items.Component;
    using GarriNix.Common.Items.Component.Craft;
    using GarriNix.Common.Items.Enums;

    [RegisteredCraftResult]
    public abstract class UpgradeItemResult : CraftResult
    {
        /// <summary>
        /// Null until SetBaseItem is called.
        /// </summary>
        protected Item itemToUpgrade;

        [Preserve]
        public UpgradeItemResult()
        {
        }

        public void SetBaseItem(Item baseItem)
        {
            this.itemToUpgrade = baseItem;
        }

        public override ItemCategory GetResultCategory()
        {
            // Before a base item is set, these getters fall back to None or an empty string
            // instead of throwing.
            return this.itemToUpgrade?.category ?? ItemCategory.None;
        }

        public override string GetName()
        {
            return this.itemToUpgrade?.name ?? string.Empty;
        }

        public override string GetDescription()
        {
            return this.itemToUpgrade?.GetComponent<DescriptionComponent>()?.description ?? string.Empty;
        }

        public override int GetCount()
        {
            // An upgrade always yields exactly one item.
            return 1;
        }
    }
}
