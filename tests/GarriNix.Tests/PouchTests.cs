/*
 * Checks that spending from a pouch succeeds only when the balance covers it and leaves the
 * balance untouched when refused. A currency the pouch never held fails the amount check.
 */
using System.Collections.Generic;
using GarriNix.Common.Money;
using Xunit;

namespace GarriNix.Tests
{
    public class PouchTests
    {
        [Fact]
        public void SpendIsPaidWhenThePouchHoldsEnoughAndRefusedOtherwise()
        {
            var pouch = new Pouch(new List<CurrencyContainer> { new CurrencyContainer(CurrencyType.Gold, 100) });

            Assert.True(pouch.ProcessTransaction(new CurrencyContainer(CurrencyType.Gold, 30), MoneyValueType.Spent));
            Assert.Equal(70, pouch.GetAvailable(CurrencyType.Gold));

            // 71 exceeds the remaining 70 by one, so the spend is refused and nothing is taken.
            Assert.False(pouch.ProcessTransaction(new CurrencyContainer(CurrencyType.Gold, 71), MoneyValueType.Spent));
            Assert.Equal(70, pouch.GetAvailable(CurrencyType.Gold));
            Assert.False(pouch.CheckAmount(new List<CurrencyContainer> { new CurrencyContainer(CurrencyType.PVPCoin, 1) }));
        }
    }
}
