namespace GarriNix.Common.Items.Enums
{
    public enum ItemCategory
    {
        None,
        Weapon,
        Armor,
        Amulet,
        Ring,
        Potion,
        QuestItem,
        Chest,
        InApp,
        Buff,
        Resource,
        BattleItem,
        Skill,
        Part,
        Character, /// характеристики
        Stance,
        ConstantModifier, //константный модификатор
        CraftScheme,
        Mercenary,
        /// <summary>
        /// Юнит это базовый объект, который нужно размещать на карте
        /// </summary>
        Unit,
        Building,
        Feature,
        Rune,
        Belt,
        Mine,
        Notice,
        Tournament,
        Movie,
        Artefact,
        SkillPassive,
    }
}
