/*
 * Shop transaction kinds: plain buy, progressive buy, or sell, after None.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum TransactionType
    {
        None,
        Buy,   
        BuyProgressive,  
        Sell,      
    }
}
