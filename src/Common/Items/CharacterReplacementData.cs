/*
 * Extends shop transaction data with the hero item that a replacement concerns.
 */
namespace GarriNix.Common.Items
{
    public class CharacterReplacementData : CharacterShopTransactionData
    {
        public Item heroItemForReplace;
    }
}
