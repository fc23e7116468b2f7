/*
 * Item component that scales a base price list by the item level and a fixed coefficient, giving a
 * new price list.
 */
namespace GarriNix.Common.Items.Component
{
    using GarriNix.Attributes;
    using System.Collections.Generic;
    using System.Linq;
    using GarriNix.Common.Money;

    [RegisteredComponent]
    public class LevelDependencePriceComponent : ItemComponent
    {
        public double coefficient;

        [Preserve]
        public LevelDependencePriceComponent() { }

        public List<CurrencyContainer> GetPrice(List<CurrencyContainer> price, uint level)
        {
            // Each currency count becomes level × coefficient × count, truncated toward zero by
            // the int cast; e.g. level 3, coefficient 1.5, count 7 gives 31.5, so 31.
            return price.Select(a => new CurrencyContainer { count = (int)(level * coefficient * a.count), currencyType = a.currencyType }).ToList();
        }
    }

}
