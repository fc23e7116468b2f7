/*
 * Reward parameter for a mob tier: it matches only an incoming MobTier value equal to tier,
 * because the boxed enum's Equals rejects other enum types.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class MobTierParameter : RewardParameterComponent
    {
        [Preserve]
        public MobTierParameter()
        {
        }

        public MobTier tier;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (tier is T) && parameter.Equals(tier);
        }
    }
}
