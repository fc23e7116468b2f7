/*
 * Maps an item category to the equipment slot group it uses; e.g. Ring gives Hero and Potion gives
 * PotionBelt.
 */
namespace GarriNix.Common.Items.Enums
{
    public static class EquipTypeHelper
    {
		public static EquipType GetEquipType(ItemCategory category)
		{
			switch (category)
			{
				case ItemCategory.Weapon:
				case ItemCategory.Armor:
				case ItemCategory.Amulet:
				case ItemCategory.Ring:
					return EquipType.Hero;
				case ItemCategory.Potion:
					return EquipType.PotionBelt;
				case ItemCategory.Skill:
					return EquipType.SkillBelt;
				case ItemCategory.Stance:
					return EquipType.StanceBelt;
				case ItemCategory.Buff:
					return EquipType.Buff;
				case ItemCategory.Mercenary:
					return EquipType.MercenaryBelt;
				default:
					// Categories without a listed case cannot be equipped and map to None.
					return EquipType.None;
			}
		}
	}
}
