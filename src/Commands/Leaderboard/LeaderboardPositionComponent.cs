/*
 * Registered command carrying one integer leaderboard position, so the top entry holds 0 and the
 * next holds 1.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.Leaderboard
{
    [RegisteredComponent]
    public class LeaderboardPositionComponent: Command
    {
        /// <summary>
        /// Начиная с 0
        /// </summary>
        public int position;

        [Preserve]
        public LeaderboardPositionComponent()
        {
        }
    }
}
