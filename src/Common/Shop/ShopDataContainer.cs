/*
 * Abstract shop entry base with an id, a currency container, a count and a level range as public
 * fields.
 */
using GarriNix.Common.Items;
using GarriNix.Common.Money;

namespace GarriNix.Common.Shop
{
    public abstract class ShopDataContainer
    {
        public string shopDataId;
        public CurrencyContainer currencyContainer;
        public int count;
        public LevelRange levelRange;
    }
}
