/*
 * Pairs a difficulty value with a double multiplier as plain data.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation
{
    public class DifficultyMultiplier
    {
        public int difficulty;
        public double multiplier;

        [Preserve]
        public DifficultyMultiplier()
        { }
    }
}
