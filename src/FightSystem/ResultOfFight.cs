namespace GarriNix.FightSystem
{
    public enum ResultOfFight
    {
        None,
        Won,

        /// <summary>
        /// Проиграл
        /// </summary>
        Lost,

        /// <summary>
        /// Мертвым. во время боя.
        /// </summary>
        Left,

        /// <summary>
        /// Даже не начал, выбежал из комнаты.
        /// </summary>
        LeftWithoutStart,
    }
}
