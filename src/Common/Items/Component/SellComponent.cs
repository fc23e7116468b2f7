/*
 * Holds an item's sell price as currency containers. GetPriceForAmount returns new containers
 * whose counts are multiplied by the amount; for example, 4 per unit for 5 units gives 20.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Money;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class SellComponent : ItemComponent
    {
        public List<CurrencyContainer> currencyContainers;

        [Preserve]
        public SellComponent()
        {
        }

        public List<CurrencyContainer> GetPriceForAmount(int amount)
        {
            return currencyContainers.Select(a => new CurrencyContainer { count = a.count * amount, currencyType = a.currencyType })
                .ToList();
        }
    }
}
