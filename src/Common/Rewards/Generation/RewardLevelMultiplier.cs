/*
 * Settings for one rolled reward value: min and max level multipliers grown by growthType against
 * the player level, plus minValue and maxValue bounds that clamp random rolls only when both are
 * non-zero.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards.Generation
{
    public class RewardLevelMultiplier
    {
        public int minValue;
        public int maxValue;
        public double minLevelMultiplier;
        public double maxLevelMultiplier;
        public GrowthType growthType;

        [Preserve]
        public RewardLevelMultiplier()
        {
        }

        public override string ToString()
        {
            return
                $"minValue {minValue} maxValue {maxValue} minLevelMultiplier {minLevelMultiplier} maxLevelMultiplier {maxLevelMultiplier} growthType {growthType}";
        }
    }
}
