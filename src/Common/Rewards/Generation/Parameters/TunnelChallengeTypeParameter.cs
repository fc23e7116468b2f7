/*
 * Reward parameter that holds a tunnel challenge type and matches a parameter only when that type
 * is a T and equals it.
 */
using GarriNix.Attributes;
using GarriNix.Common.Tunnels;

namespace GarriNix.Common.Rewards.Generation.Parameters
{
    [RegisteredComponent]
    public class TunnelChallengeTypeParameter : RewardParameterComponent
    {
        [Preserve]
        public TunnelChallengeTypeParameter()
        {
        }

        public ChallengeType challengeType;

        public override bool ParameterEquals<T>(T parameter)
        {
            return (challengeType is T) && parameter.Equals(challengeType);
        }
    }
}
