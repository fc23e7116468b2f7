/*
 * Stat categories: four base stats come first, then combat stats, most of them tagged with
 * StatAttribute naming one of those base stats.
 */
namespace GarriNix.Common.Stats
{
    public enum StatCategory
    {
        None,

        Strength,

        Agility,

        Intelligence,

        Vitality,

        [StatAttribute(StatCategory.Vitality)] Health,

        [StatAttribute(StatCategory.Vitality)] HealthMax,

        [StatAttribute(StatCategory.Intelligence)] Mana,

        [StatAttribute(StatCategory.Intelligence)] ManaMax,

        [StatAttribute(StatCategory.Strength)] PhysicalAttack,

        [StatAttribute(StatCategory.Vitality)] PhysicalDefense,

        [StatAttribute(StatCategory.Intelligence)] MagicAttack,

        MagicDefence,

        /// <summary>
        /// The explicit 15 leaves 13 and 14 unassigned, so MagicDefence stays 12 and the members
        /// after this one run 16, 17 and 18; only this member carries two attributes, Strength and
        /// Intelligence.
        /// </summary>
        [StatAttribute(StatCategory.Strength)]
        [StatAttribute(StatCategory.Intelligence)]
        CriticalHitMultiplierPercentage = 15,

        [StatAttribute(StatCategory.Agility)] CriticalHitChance,

        [StatAttribute(StatCategory.Agility)] EvasionChance,

        [StatAttribute(StatCategory.Agility)] BlockChance,
    }
}
