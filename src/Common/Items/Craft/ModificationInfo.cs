/*
 * Describes one modification: the fight stat it changes and the range bounded by minAmount and
 * maxAmount.
 */
namespace GarriNix.Common.Items.Craft
{
    using System;
    using GarriNix.Attributes;
    using GarriNix.FightSystem.Actions;

    public class ModificationInfo
    {
        public string modificationId;
        public FightStatChange fightStatChange;
        public double minAmount;
        public double maxAmount;

        [Preserve]
        public ModificationInfo()
        {
            // Each new instance gets a fresh GUID as its identifier unless the field is
            // overwritten later.
            modificationId = Guid.NewGuid().ToString();
        }




    }
}
