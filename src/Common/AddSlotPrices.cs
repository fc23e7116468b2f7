/*
 * Holds a list of AddSlotPrice entries, which the parameterless constructor starts as an empty
 * list rather than null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common
{
    public class AddSlotPrices
    {
        public List<AddSlotPrice> prices;

        [Preserve]
        public AddSlotPrices()
        {
            prices = new List<AddSlotPrice>();
        }
    }
}
