namespace GarriNix.Common.Items.Component
{
    public enum BeltType
    {
        None,
        PotionBelt,
        SkillBelt, // пояс спеллов
        StanceBelt, // пояс со стойками
        MercenaryBelt, // пояс с наемниками
        //Для изоляции атрибутов, которые не относятся к FightInventory. 
        CharactersBelt
    }
}
