/*
 * Turns lists of per-currency coefficients into repair and disassembly prices by multiplying each
 * by a fight count. Each amount is rounded half away from zero to an int.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Money;
using GarriNix.Common.Shop;

namespace GarriNix.Common.Items {
    public class ItemActionPrices {
        public List<CoeffContainer> repairPrices;
        public List<CoeffContainer> disassemblyPrices;

        [Preserve]
        public ItemActionPrices() {
            repairPrices = new List<CoeffContainer>();
            disassemblyPrices = new List<CoeffContainer>();
        }

        public List<CurrencyContainer> GetRepairPrice(int maxNumberOfFights, int currentNumberOfFights) {
            // This reduces to currentNumberOfFights, so maxNumberOfFights cancels out. With a
            // coefficient of 1.5 and 3 current fights the count is 4.5, which rounds to 5.
            var fights = maxNumberOfFights - (maxNumberOfFights - currentNumberOfFights);
            return repairPrices.Select(a => new CurrencyContainer {
                count = (int) System.Math.Round(a.count * fights, System.MidpointRounding.AwayFromZero),
                currencyType = a.currencyType
            }).ToList();
        }

        public List<CurrencyContainer> GetDisassemblyPrice(CurrencyType currencyType, int maxNumberOfFights, int currentNumberOfFights) {
            // Equals twice maxNumberOfFights minus currentNumberOfFights. For example, max 10 and
            // current 3 give 17, so a coefficient of 2 yields 34.
            var fights = maxNumberOfFights + (maxNumberOfFights - currentNumberOfFights);
            // Only coefficients in the requested currency are used, and if none match the result
            // is an empty list.
            var pricesInCurrency = disassemblyPrices.Where(a => a.currencyType == currencyType).ToList();
            return pricesInCurrency.Select(a => new CurrencyContainer {
                count = (int) System.Math.Round(a.count * fights, System.MidpointRounding.AwayFromZero),
                currencyType = a.currencyType
            }).ToList();
        }
    }
}
