namespace GarriNix.FightSystem
{
    public enum DamageModificator
    {
        None,
        Normal,
        Critical,
        Evasion,
        Block,
        Unblockable,
        Unevasionable,
        /// <summary>
        /// Muted means the damage came out below one unit.
        /// </summary>
        Mutted // Урон был "замучен", то есть меньше 1 единицы.
    }
}
