/*
 * Shop request: item id, quantity and transaction type. The parameterless constructor sets ItemID
 * to an empty string rather than null.
 */
using GarriNix.Common.Items.Enums;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class ShopTransaction
    {
        public string ItemID;
        public int quantity;
        public TransactionType transactionType;

        [Preserve]
        [JsonConstructor]
        public ShopTransaction()
        {
            ItemID = string.Empty;
        }

        public ShopTransaction(string newID, int newQ, TransactionType type)
        {
            ItemID = newID;
            quantity = newQ;
            transactionType = type;
        }

    }
}
