/*
 * Pairs a currency type with a double count as public fields.
 */
using GarriNix.Attributes;
using GarriNix.Common.Money;

namespace GarriNix.Common.Shop
{
    public class CoeffContainer
    {
        [Preserve]
        [JsonConstructor]
        public CoeffContainer()
        {
        }

        public CurrencyType currencyType;
        public double count;
    }
}
