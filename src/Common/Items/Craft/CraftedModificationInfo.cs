/*
 * Pairs a modification identifier with a numeric amount; the second constructor sets both at once.
 */
namespace GarriNix.Common.Items.Craft
{
    using GarriNix.Attributes;

    public class CraftedModificationInfo
    {
        public string modificationId;
        public double amount;

        [Preserve]
        public CraftedModificationInfo()
        {
        }

        public CraftedModificationInfo(string modificationId, double amount)
        {
            this.modificationId = modificationId;
            this.amount = amount;
        }
    }
}
