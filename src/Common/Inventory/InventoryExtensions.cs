/*
 * Converts between EquipType and BeltType for the four belt kinds through one shared table of
 * pairs; anything outside the table maps to None.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;


namespace GarriNix.Common.Inventory
{
    public static class InventoryExtensions
    {
        /// <summary>
        /// Four pairs, for the mercenary, potion, skill and stance belts, each linking a BeltType
        /// to the EquipType of the same name.
        /// </summary>
        private static readonly List<BeltAndEquipType> _beltAndEquipTypes = new List<BeltAndEquipType>
        {
            new BeltAndEquipType(BeltType.MercenaryBelt, EquipType.MercenaryBelt),
            new BeltAndEquipType(BeltType.PotionBelt, EquipType.PotionBelt),
            new BeltAndEquipType(BeltType.SkillBelt, EquipType.SkillBelt),
            new BeltAndEquipType(BeltType.StanceBelt, EquipType.StanceBelt),
        };

        public static BeltType ToBeltType(this EquipType equipType)
        {
            var beltAndEquipType = new BeltAndEquipType(BeltType.None, EquipType.None);
            // FirstOrDefault yields null when nothing matches, which leaves the None/None
            // fallback; EquipType.PotionBelt gives BeltType.PotionBelt, while any unlisted equip
            // type gives BeltType.None.
            var result = _beltAndEquipTypes.FirstOrDefault(a => a.equipType == equipType);
            if (result != null) beltAndEquipType = result;
            return beltAndEquipType.beltType;
        }

        public static EquipType ToEquipType(this BeltType beltType)
        {
            var beltAndEquipType = new BeltAndEquipType(BeltType.None, EquipType.None);
            // The same lookup from the belt side; an unlisted value such as BeltType.None finds no
            // pair and returns EquipType.None.
            var result = _beltAndEquipTypes.FirstOrDefault(a => a.beltType == beltType);
            if (result != null) beltAndEquipType = result;
            return beltAndEquipType.equipType;
        }

        private class BeltAndEquipType
        {
            public readonly BeltType beltType;
            public readonly EquipType equipType;

            public BeltAndEquipType(BeltType beltType, EquipType equipType)
            {
                this.beltType = beltType;
                this.equipType = equipType;
            }
        }
    }
}
