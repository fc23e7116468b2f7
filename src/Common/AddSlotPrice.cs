/*
 * Pairs an EquipType with a price held in a CurrencyContainer, which the parameterless constructor
 * creates so a new instance starts without a null container.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;

namespace GarriNix.Common
{
    public class AddSlotPrice
    {
        public CurrencyContainer currencyContainer;
        public EquipType equipType;

        [Preserve]
        public AddSlotPrice()
        {
            currencyContainer = new CurrencyContainer();
        }
    }
}
