/*
 * Sends new basic stats for a hero id; the stats object is created in the constructor, so it
 * starts non-null.
 */
using GarriNix.Attributes;
using GarriNix.Common.Stats;

namespace GarriNix.Common.Interactions
{
    public class StatsUpdateContainer
    {
        public string heroId;
        public BasicStats newBasicStats;

        [Preserve]
        public StatsUpdateContainer()
        {
            newBasicStats = new BasicStats();
        }

    }
}
