namespace GarriNix.Common.Quests
{
    /// <summary>
    /// Кто говорит в диалоге. Добавьте это в этот список, чтоб подтягивался ассет.
    /// </summary>
    public enum WhoIsTalking
    {
        None,
        Erengilda,
        Aurelia,
        OldKeeper,
        Kriggenau,
        Kaito,
        Ulfrid,
        PossedGottlieb,
        Xenna,
        Remi,
        Vivian,
        NamelessKriggenau,
        Rachnam,
        /// <summary>
        /// PlayerSoul and PlayerAlive are handled by hardcoded logic in the client, so they must
        /// not be renamed or renumbered.
        /// </summary>
        PlayerSoul,//Обработка захардкожена в клиенте
        PlayerAlive,//Обработка захардкожена в клиенте.
        Hero,
    }
}
