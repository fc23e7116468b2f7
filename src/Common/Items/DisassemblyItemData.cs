/*
 * Names the item to disassemble and the currency to price it in, and both are unset by default.
 */
using GarriNix.Attributes;
using GarriNix.Common.Money;

namespace GarriNix.Common.Items
{
    public class DisassemblyItemData
    {
        public string ItemId;
        public CurrencyType Currency;

        [Preserve]
        public DisassemblyItemData()
        {

        }
    }
}
