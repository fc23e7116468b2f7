/*
 * Contract for changing an item, given an item lookup handler and a logger.
 */
using GarriNix.General;

namespace GarriNix.Common.Items.Component.Craft
{
    public interface IItemChanger
    {
        Item Apply(Item inventoryItem, IItemsHandler itemsHandler, ILogger logger);
    }
}
