/*
 * Pairs an item id with the place to equip it, and both start null.
 */
namespace GarriNix.Common.Items
{
    public class EquipRequestData
    {
        public string itemId;
        public string placeForEquip;
    }
}
