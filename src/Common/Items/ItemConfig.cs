/*
 * Holds item pricing settings: slot prices, repair and disassembly coefficients, an item amount
 * per request and a dust coefficient. The constructor sets their defaults.
 */
using GarriNix.Attributes;
using System.Collections.Generic;
using GarriNix.Common.Money;
using GarriNix.Common.Level;

namespace GarriNix.Common.Items {
    public class ItemConfig {
        /// <summary>
        /// Static, so it is shared by all instances. Every ItemConfig construction resets it to 5
        /// Gold and resets buyAllRequiredItemsForCraftDiscount to 0.
        /// </summary>
        public static CurrencyContainer defaultSellContainer;

        public static float
            buyAllRequiredItemsForCraftDiscount;

        public AddSlotPrices slotPrices;

        public ItemActionPrices itemActionPrices;

        public int itemsAmountForOneRequest;

        public double dustCoeff;

        [Preserve]
        public ItemConfig() {
            defaultSellContainer = new CurrencyContainer {
                count = 5,
                currencyType = CurrencyType.Gold
            };
            buyAllRequiredItemsForCraftDiscount = 0f;
            // Defaults to a single slot price of 10 UnderCoin, while itemsAmountForOneRequest and
            // dustCoeff stay 0.
            slotPrices = new AddSlotPrices {
                prices = new List<AddSlotPrice> {
                    new AddSlotPrice {
                        currencyContainer = new CurrencyContainer {
                            count = 10,
                            currencyType = CurrencyType.UnderCoin
                        }
                    }
                }
            };
            itemActionPrices = new ItemActionPrices();
        }

    }
}
