/*
 * Holds mine settings as plain public fields; the two dictionaries keyed by MineResourcesType
 * start empty rather than null, and nothing in this class reads, checks or limits any of the
 * values.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Mines
{
    public class MineConfig
    {
        [Preserve]
        public MineConfig() { }

        public int maxFactionRewardTimes;
        public double distanceOfMineFromPortalMinimum;
        public double distanceOfMineFromPortalMaximum;
        public double minesSpreadMultiplier;
        public Dictionary<MineResourcesType, double> typeSpawnPercetForMines = new Dictionary<MineResourcesType, double>();
        public Dictionary<MineResourcesType, double> rewardsForMines = new Dictionary<MineResourcesType, double>();
        public double chanceOfAttempToCaptureMine;
        public int maxAmountOfUnitsInMine;
    }
}
