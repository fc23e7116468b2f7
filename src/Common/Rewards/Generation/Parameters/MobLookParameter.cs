/*
 * Reward parameter for a mob look type: it matches only an incoming MobLookType value equal to
 * lookType, since the boxed enum's Equals compares both type and value.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class MobLookParameter : RewardParameterComponent
    {
        [Preserve]
        public MobLookParameter()
        {
        }

        public MobLookType lookType;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (lookType is T) && parameter.Equals(lookType);
        }
    }
}
