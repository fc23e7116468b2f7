namespace GarriNix.Common.Player
{
    public enum RaceOfHero
    {
        None,
        /// <summary>
        /// College
        /// </summary>
        Human,

        /// <summary>
        /// Arena
        /// </summary>
        Arbiter,

        /// <summary>
        /// Tag - Witches. 
        /// </summary>
        Shifter,

        /// <summary>
        /// Grey road
        /// Большой майнкрафт - побежденные.
        /// </summary>
        Vampire,

        /// <summary>
        /// Да светобоязнь та же самая сквозит.
        /// Undine - тот же July precinct
        /// зовется Da Stynk
        /// </summary>
        Undine,

        /// <summary>
        /// Demons
        /// </summary>
        Demon,
    }
}
