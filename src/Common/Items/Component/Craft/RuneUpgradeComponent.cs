using GarriNix.Attributes;
using GarriNix.General;

namespace GarriNix.Common.Items.Component.Craft
{
    /// <summary>
    /// A rune set into the item by crafting; applying it adds the rune's bonus to the item's fight
    /// stats.
    /// </summary>
    [RegisteredComponent]
    public class RuneUpgradeComponent : CraftedItemComponent, IItemChanger
    {
        public Item runeItem;

        [Preserve]
        public RuneUpgradeComponent()
        {
        }

        public Item Apply(Item inventoryItem, IItemsHandler itemsHandler, ILogger logger)
        {
            itemsHandler.GetDbItem(runeItem.identifier).GetComponent<RuneComponent>().ApplyRune(inventoryItem);
            return inventoryItem;
        }
    }
}
