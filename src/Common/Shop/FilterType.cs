namespace GarriNix.Common.Shop
{
    /// <summary>
    /// Shop filter categories. The InApp members select in-app purchase listings by currency.
    /// </summary>
    public enum FilterType
    {
        None,
        /// <summary>
        /// Шлемы, любые доспехи.
        /// </summary>
        Armor,
        
        /// <summary>
        /// Все оружие.
        /// </summary>
        Weapon,
        
        /// <summary>
        /// Кольца.
        /// </summary>
        Rings,
        
        /// <summary>
        /// Амулеты, ладанки.
        /// </summary>
        Amulets,
        
        /// <summary>
        /// Бафы для мабибля.
        /// </summary>
        Buff,
        
        /// <summary>
        /// Боевые предметы - камни, кислота и тд.
        /// </summary>
        BattleItems,
        
        /// <summary>
        /// Все сундуки.
        /// </summary>
        Chest,
        
        /// <summary>
        /// Банки с зельями, статусные зелья. Зелья на изменение статус-детей.
        /// </summary>
        Potions,
        
        /// <summary>
        /// Скиллы к девяностым. 
        /// </summary>
        Skills,
        
        /// <summary>
        /// Квестовые предметы.
        /// </summary>
        Quest,
        
        /// <summary>
        /// Любые ресурсы, до кучи сюда же просто и запихнем все какие там есть.
        /// </summary>
        Resources,
        
        /// <summary>
        /// Пустое поле. В обрнеровской по умолчанию мы показываем все предметы, малоли когда нужно будет очистить поле фильтра.
        /// </summary>
        InApp,
        InAppGold,
        InAppUndercoins,
        InAppPVPCoins,
        Stances, // стойки
        CraftWeapon,
        CraftArmor, 
        CraftAmulet,
        CraftRing,
        CraftPotion,
        StoryQuests,
        SideQuests,
        DayQuests,
        Mobs,
    }
    
    /// <summary>
    /// Диапазон уровня. С какого и до какого вещи выдавать.
    /// </summary>
    public struct LevelRange
    {
        public int minLvl;
        public int maxLvl;
    }
}
