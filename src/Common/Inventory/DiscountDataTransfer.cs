/*
 * Carries the currently active discounts in a list that starts empty rather than null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class DiscountDataTransfer
    {
        public List<DiscountData> currentDiscounts;

        [Preserve]
        [JsonConstructor]
        public DiscountDataTransfer()
        {
            currentDiscounts = new List<DiscountData>();
        }
    }
}
