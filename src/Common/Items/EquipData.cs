/*
 * Holds only the target place for an equip action, which is null until assigned.
 */
namespace GarriNix.Common.Items
{
    public class EquipData
    {
        public string placeToEquip;
    }
}
