/*
 * Registered command holding one double rating; any value below zero, such as -1, counts as
 * undetermined.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.Leaderboard
{
    [RegisteredComponent]
    public class RatingComponent : Command
    {
        /// <summary>
        /// Менее 0 - не определенный рейтинг.
        /// </summary>
        public double rating;
        
        [Preserve]
        public RatingComponent() {}
    }
}
