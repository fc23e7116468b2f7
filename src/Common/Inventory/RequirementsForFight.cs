/*
 * Fight entry requirement: an item id with a count, and an unlock price. The defaults of an empty
 * id and zero count are what IsRequirementsNullOrEmpty treats as empty.
 */
using System;
using GarriNix.Common.Money;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    [Serializable]
    public class RequirementsForFight
    {
        public string itemId;
        public int count;
        public CurrencyContainer unlockPrice;

        [Preserve]
        public RequirementsForFight()
        {
            itemId = string.Empty;
            count = 0;
        }

        public static RequirementsForFight Empty()
        {
            // Returns a new instance on each call, so callers don't share state; unlockPrice is
            // null.
            return new RequirementsForFight();
        }
    }
}
