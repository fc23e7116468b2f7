/*
 * Holds an item's purchase price as currency containers plus a quantity restriction.
 * GetPriceForAmount scales each price entry by an amount. Compare orders two buy components by
 * their first price entry, putting gold before other currencies and then comparing counts.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;
using GarriNix.Common.Shop;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class BuyComponent : ItemComponent
	{
		public List<CurrencyContainer> currencyContainers;
		public QuantityRestriction quantityRestriction;

        [Preserve]
        public BuyComponent()
        {
        }

        public List<CurrencyContainer> GetPriceForAmount(int amount) {
            // Builds new containers, so the stored prices stay unchanged; for example, count 5 and
            // amount 3 give 15.
            return currencyContainers.Select(a => new CurrencyContainer { count = a.count * amount, currencyType = a.currencyType })
                .ToList();
        }

        /// <summary>
        /// Never returns 0: an empty or missing own price, or a null argument, gives -1, and equal
        /// first counts give 1.
        /// </summary>
        public int Compare(BuyComponent toCompare)
        {
            if (currencyContainers == null || currencyContainers.Count == 0 || toCompare == null)
            {
                return -1;
            }
            else if (toCompare.currencyContainers == null  || toCompare.currencyContainers.Count == 0)
            {
                return 1;
            }
            else if (currencyContainers[0].currencyType == CurrencyType.Gold
                && toCompare.currencyContainers[0].currencyType != CurrencyType.Gold)
            {
                return -1;
            }
            else if (currencyContainers[0].currencyType != CurrencyType.Gold
                && toCompare.currencyContainers[0].currencyType == CurrencyType.Gold)
            {
                return 1;
            }
            else if (currencyContainers[0].count < toCompare.currencyContainers[0].count)
            {
                return -1;
            }

            return 1;
        }
    }
}
