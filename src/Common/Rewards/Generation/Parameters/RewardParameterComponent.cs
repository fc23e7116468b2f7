/*
 * Base for reward generation parameters; each subclass decides through ParameterEquals whether an
 * incoming value matches its stored one.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    public abstract class RewardParameterComponent
    {
        [Preserve]
        protected RewardParameterComponent()
        {
        }

        public abstract bool ParameterEquals<T>(T parameter);
    }
}
