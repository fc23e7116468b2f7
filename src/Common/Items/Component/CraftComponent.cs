/*
 * Describes a craft as an array of stages plus a result. Stage checks and result building are
 * handed to the stage and result objects.
 */
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Items.Craft.Results;
using GarriNix.Common.Money;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class CraftComponent : ItemComponent
    {
        public CraftStage[] craftStages;
        public CraftResult result;

        [Preserve]
        public CraftComponent()
        {
        }

        public bool CanStartStage(int stageNumber, Inventory inventory, Pouch pouch)
        {
            // stageNumber indexes craftStages directly, so an out-of-range value throws.
            return craftStages[stageNumber].CanStartThisStage(inventory, pouch);
        }

        public ItemCount GetResult(IItemsHandler itemsHandler)
        {
            return result.GetResult(itemsHandler);
        }

        public bool HaveItemInRequired(string itemId) {
            if (string.IsNullOrEmpty(itemId)) {
                return false;
            }

            if (craftStages == null
                    || craftStages.Length == 0) {
                return false;
            }

            // True when any required item in any stage has an identifier exactly equal to itemId,
            // using ordinal comparison.
            return craftStages.Any(
                a => a.requiredItems.Any(
                    i => string.Equals(i.item.identifier, itemId)));
        }
    }
}
