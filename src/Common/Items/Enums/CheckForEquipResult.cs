/*
 * Outcomes of an equip check; CanEquip is zero and therefore the default.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum CheckForEquipResult
    {
        CanEquip,
        CantEquip,
        AlredyEquippedInSamePlace,
        NeedToReEquipFromOther
    }
}
