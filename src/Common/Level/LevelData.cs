/*
 * Player level state: the experience needed for the next level, current experience and unspent
 * points.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Level
{
    public class LevelData
    {
        public uint level;
        public uint pendingUpdatePoints;
        public uint requiredExperienceForNextLevel;
        public uint currentExperience;

        [Preserve]
        public LevelData()
        {
        }

        public bool NeedLevelUp()
        {
            return currentExperience >= requiredExperienceForNextLevel;
        }

        public void LevelUpMe(uint newReqExp, uint pendingPointsForNewLevel)
        {
            // Expects NeedLevelUp to be true. Subtracting before the requirement is replaced keeps
            // the surplus: 130 of 100 leaves 30. With less experience than required, the unsigned
            // value wraps.
            currentExperience -= requiredExperienceForNextLevel;
            requiredExperienceForNextLevel = newReqExp;
            level++;
            pendingUpdatePoints += pendingPointsForNewLevel;
        }
    }
}
