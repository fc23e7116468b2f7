namespace GarriNix.Common.LeaderBoard
{
    /// <summary>
    /// Global covers all time, Weekly only the last week, and Tournament the current tournament.
    /// </summary>
    public enum LeaderBoardType
    {
        None,
        /// <summary>
        /// Глобальный лидерборд за все время.
        /// </summary>
        Global,
        /// <summary>
        /// Глобальный лидерборд только за последнюю неделю.
        /// </summary>
        Weekly,
        /// <summary>
        /// Лидерборд текущего турнира.
        /// </summary>
        Tournament,
    }
}
