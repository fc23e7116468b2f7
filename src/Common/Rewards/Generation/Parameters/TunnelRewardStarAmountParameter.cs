/*
 * Reward parameter for a star count: an incoming int equal to starsAmount matches, while a boxed
 * long or other numeric type does not, because Int32.Equals(object) needs an int.
 */
using GarriNix.Attributes;
using GarriNix.Common.Tunnels;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class TunnelRewardStarAmountParameter : RewardParameterComponent
    {
        [Preserve]
        public TunnelRewardStarAmountParameter()
        {
        }

        public int starsAmount;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (starsAmount is T) && parameter.Equals(starsAmount);
        }
    }
}
