/*
 * Holds template data shared by generated units: text fields, base stats, per-category stat
 * distribution chances as doubles, and an inventory. RandomMobTemplate adds a single look, and
 * RandomCharacterTemplate adds a race and a gender.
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
    public class RandomTemplate
    {
        //Текстовый идентификатор
        public string identificator;

        public string name;
        public string shortDescription;
        public string fullDescription;

        public BasicStats statsBaseValues;
        public Dictionary<StatCategory, double> statsDistributionChances;

        public Items.Inventory inventory;

        /// <summary>
        /// Unlike the item and config types, this constructor creates nothing, so statsBaseValues,
        /// statsDistributionChances and inventory all start null until they are assigned.
        /// </summary>
        [Preserve]
        public RandomTemplate()
        { }
    }

    public class RandomMobTemplate : RandomTemplate
    {
        public MobLookType look;

        [Preserve]
        public RandomMobTemplate()
        { }
    }

    public class RandomCharacterTemplate : RandomTemplate
    {
        public RaceOfHero race;
        public Gender gender;

        [Preserve]
        public RandomCharacterTemplate()
        { }
    }
}
