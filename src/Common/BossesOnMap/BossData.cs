/*
 * Persisted map-boss state. BossData lists BossSavedData entries, each carrying its identifiers,
 * unit generation parameters, tile and coordinates, kill and fail timestamps in BossTimeData, and
 * whether its bait was passed; AllUnits merges the boss with its extra units.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.BossesOnMap
{
    public class BossData
    {
        public List<BossSavedData> bossSavedDatas;

        [Preserve]
        public BossData()
        {
            bossSavedDatas = new List<BossSavedData>();
        }
    }

    public class BossSavedData
    {
        public string bossIdentificator;
        public string uniqueIdentificator;
        public UnitGenerationParameters bossUnit;
        public List<UnitGenerationParameters> additionalUnits;
        public string tileId;
        public double posX;
        public double posY;
        public BossTimeData timeData;
        public bool baitPassed;

        [Preserve]
        public BossSavedData()
        {
        }

        public List<UnitGenerationParameters> AllUnits
        {
            get
            {
                // Builds a fresh list on every read, with additional units first and the boss
                // last, so adding to the result leaves additionalUnits unchanged.
                var results = new List<UnitGenerationParameters>();
                results.AddRange(additionalUnits);
                results.Add(bossUnit);
                return results;
            }
        }
    }

    public class BossTimeData
    {
        public DateTime lastDieTimeUtc;
        public DateTime lastKillFailTimeUtc;

        [Preserve]
        public BossTimeData()
        {
        }
    }
}
