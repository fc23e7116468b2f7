/*
 * Describes item sets tied to who may wear them. RandomMobItems targets mobs by look and category,
 * and RandomCharacterItems targets characters by race, gender and category. Each item entry
 * carries its own difficulty range through ItemDifficultyDependencies. Both constructors create
 * every list empty, so callers can add entries without null checks.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;

namespace GarriNix.Common.Mobs.Generation
{
    public class RandomMobItems
    {
        public string identificator;
        //лук возможных обликов
        public List<MobLookType> looks;

        //категории возможные
        public List<MobCategory> categories;

        //предметы которые будут одеты
        public List<ItemDifficultyDependencies> items;

        [Preserve]
        public RandomMobItems()
        {
            looks = new List<MobLookType>();
            categories = new List<MobCategory>();
            items = new List<ItemDifficultyDependencies>();
        }
    }

    /// <summary>
    /// Same shape as RandomMobItems, with lists of races and genders in place of mob looks.
    /// </summary>
    public class RandomCharacterItems
    {
        public string identificator;
        //лук возможных рас
        public List<RaceOfHero> races;

        //лук возможных полов
        public List<Gender> genders;

        //категории возможные (нечерлевые)
        public List<MobCategory> categories;

        //предметы которые будут одеты
        public List<ItemDifficultyDependencies> items;

        [Preserve]
        public RandomCharacterItems()
        {
            genders = new List<Gender>();
            races = new List<RaceOfHero>();
            categories = new List<MobCategory>();
            items = new List<ItemDifficultyDependencies>();
        }
    }
}
