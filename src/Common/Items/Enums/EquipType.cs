/*
 * Equipment slots, including potion, skill, stance and mercenary belts, plus buffs and hero.
 */
namespace GarriNix.Common.Items.Enums
{
    public enum EquipType // Слот экипировки
    {
        None,
        PotionBelt,
        SkillBelt,
        Buff,
        Hero,
        StanceBelt,
        MercenaryBelt
    }
}
