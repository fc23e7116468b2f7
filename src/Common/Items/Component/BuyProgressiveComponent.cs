/*
 * Holds price entries that carry a progressive multiplier. GetPriceForAmount multiplies each
 * entry's count by the amount into new containers and copies the multiplier unchanged rather than
 * applying it.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Shop;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class BuyProgressiveComponent : ItemComponent
    {
        public List<CurrencyContainerProgressive> currencyContainers;

        [Preserve]
        public BuyProgressiveComponent()
        {
        }

        public List<CurrencyContainerProgressive> GetPriceForAmount(int amount)
        {
            return currencyContainers.Select(a => new CurrencyContainerProgressive { count = a.count * amount, currencyType = a.currencyType, progressiveMultiplier = a.progressiveMultiplier })
                .ToList();
        }
    }
}
