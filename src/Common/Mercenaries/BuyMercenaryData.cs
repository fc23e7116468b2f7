/*
 * A mercenary purchase by id and count; both fields are readonly, and count defaults to 1.
 */
using GarriNix.Attributes;


namespace GarriNix.Common.Mercenaries
{
    public class BuyMercenaryData
    {
        public readonly string mercId;
        public readonly int count;

        [Preserve]
        public BuyMercenaryData(string mercId, int count = 1)
        {
            this.mercId = mercId;
            this.count = count;
        }
    }
}
