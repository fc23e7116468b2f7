/*
 * Reward parameter for a mob category: it matches when the incoming value equals category, and
 * because the boxed enum's Equals also checks the enum type, another enum with the same number
 * does not match.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class MobCategoryParameter : RewardParameterComponent
    {
        [Preserve]
        public MobCategoryParameter()
        {
        }

        public MobCategory category;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (category is T) && parameter.Equals(category);
        }
    }
}
