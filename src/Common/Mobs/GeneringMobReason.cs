namespace GarriNix.Common.Mobs
{
    /// <summary>
    /// Дает знать наиболее ранним генераторам, вообще для чего оно создобаться
    /// </summary>
    public enum GeneringMobReason
    {
        None,
        /// <summary>
        /// Генерация одного, часто встречающегося моба, смысла которого не придает идее квеста. например крысы на туннелей или бандиты на портале.
        /// </summary>
        LowSideQuests,
        /// <summary>
        /// Случайные события. не смысловые и не нужны для ачивок
        /// </summary>
        MediumEvents,
        /// <summary>
        /// асы самые
        /// </summary>
        HighStoryQuests,
    }
}
