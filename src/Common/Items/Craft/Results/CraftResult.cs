/*
 * Common contract for craft outcomes: the category, name, description and count shown for a
 * result, and GetResult, which builds the actual item and count through an items handler.
 */
namespace GarriNix.Common.Items.Craft.Results
{
    using GarriNix.Common.Items.Enums;

    public abstract class CraftResult
    {
        public abstract ItemCategory GetResultCategory();

        public abstract string GetName();

        public abstract string GetDescription();

        public abstract ItemCount GetResult(IItemsHandler itemsHandler);

        public abstract int GetCount();

    }
}
