/*
 * Reward parameter for a tunnel reward kind: it matches an incoming TunnelRewardType equal to
 * tunnelRewardType, and values of other enum types fail the boxed Equals check.
 */
using GarriNix.Attributes;
using GarriNix.Common.Tunnels;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class TunnelRewardTypeParameter : RewardParameterComponent
    {
        [Preserve]
        public TunnelRewardTypeParameter()
        {
        }

        public TunnelRewardType tunnelRewardType;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (tunnelRewardType is T) && parameter.Equals(tunnelRewardType);
        }
    }
}
