/*
 * PvP level state: experience, the amount required, the level name and the reward id.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Level
{
    public class PvpLevelData
    {
        public int pvpLevel;
        public int currentPVPExperience;
        public int requiredAmount;
        public string levelName;
        public string levelRewardId;

        [Preserve]
        public PvpLevelData()
        {
        }

        public bool NeedLevelUp()
        {
            return currentPVPExperience >= requiredAmount;
        }

        public void LevelUp(PvpLevelData newPvpLevelData)
        {
            // The surplus carries over before the new requirement is copied, so 130 of 100 leaves
            // 30; every other field is taken from newPvpLevelData.
            currentPVPExperience -= requiredAmount;
            pvpLevel = newPvpLevelData.pvpLevel;
            requiredAmount = newPvpLevelData.requiredAmount;
            levelName = newPvpLevelData.levelName;
            levelRewardId = newPvpLevelData.levelRewardId;
        }
    }
}
