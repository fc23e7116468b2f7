/*
 * Character store settings: roster cap, store size, and the prices for returning experience and
 * for updating mercenaries.
 */
using GarriNix.Common.Rewards;
using GarriNix.Common.Money;
using GarriNix.Common.Mobs;
using GarriNix.Attributes;

namespace GarriNix.Common.CharactersStore
{
    public class CharacterStoreConfig
    {
        public int maxCharcatersCount;
        public int countOfCharactersInStore;
        public CurrencyContainer returnExperienceCurrency;
        public CurrencyContainer mercsUpdateCurrencyContainer;
        public MercenariesType typeOfParametersMercs;

        [Preserve]
        public CharacterStoreConfig()
        {
            // Defaults: a mercenary update costs 1000 UnderCoin, returning experience costs 5
            // UnderCoin, and mercenary parameters use the Character type.
            mercsUpdateCurrencyContainer = new CurrencyContainer
            {
                currencyType = CurrencyType.UnderCoin,
                count = 1000
            };
            typeOfParametersMercs = MercenariesType.Character;
            returnExperienceCurrency = new CurrencyContainer()
            {
                count = 5,
                currencyType = CurrencyType.UnderCoin
            };
        }
    }
}
