/*
 * Tracked player actions: login, buying an item, or selling an item.
 */
namespace GarriNix.Common.TrackActions
{
    public enum ActionType
    {
        Login,
        BoughtItem,
        SoldItem
    }
}
