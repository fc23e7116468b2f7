/*
 * Extension that counts null requirements, or a zero count with a null or empty itemId, as empty;
 * unlockPrice is not checked.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public static class InventoryStaticInformation
    {
        public static bool IsRequirementsNullOrEmpty(this RequirementsForFight requirements)
        {
            if (requirements == null) return true;
            return requirements.count == 0 && string.IsNullOrEmpty(requirements.itemId);
        }
    }
}
