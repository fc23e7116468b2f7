/*
 * Carries a point-return flag and its currency cost for a character shop transaction.
 */
using GarriNix.Attributes;
using GarriNix.Common.Money;

namespace GarriNix.Common.Items
{
    public class CharacterShopTransactionData
    {
        public bool expPointReturn;
        public CurrencyContainer pointsReturnCost;
    }
}
