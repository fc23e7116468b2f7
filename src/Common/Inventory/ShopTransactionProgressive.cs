/*
 * A ShopTransaction with an added repeat count; the parameterless constructor still runs the base
 * one, so ItemID starts empty.
 */
using GarriNix.Common.Items.Enums;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class ShopTransactionProgressive : ShopTransaction
    {
        public int times;
      
        public ShopTransactionProgressive()
        {
        }

        public ShopTransactionProgressive(string newID, int newQ, TransactionType type, int times) : base(newID, newQ, type)
        {
            this.times = times;
        }
        
    }
}
