/*
 * Describes a boss that can be placed on the map: its unit parameters, a random group of extra
 * units, a generation chance, respawn and fail delays, and the requirements for fighting it.
 */
using GarriNix.Common.Inventory;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Attributes;

namespace GarriNix.Common.BossesOnMap
{
    public class BossMapInfo
    {
        public string identificator;
        public UnitGenerationParameters bossUnit;
        public RandomUnitGroupGenerationInfo additionalUnits;
        public int generationChance;
        public int respawnDelayInSeconds;
        public int failDelayInSeconds;
        public RequirementsForFight requirementsForFight;

        [Preserve]
        public BossMapInfo()
        {
        }
    }
}
