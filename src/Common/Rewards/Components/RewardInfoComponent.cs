/*
 * Command carrying a reward's display text and type; the constructor sets the text to empty so it
 * starts non-null.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards.Components
{
    [RegisteredComponent]
    public class RewardInfoComponent : Commands.Command
    {
        public string rewardText;
        public RewardType rewardType;

        [Preserve]
        [JsonConstructor]
        public RewardInfoComponent()
        {
            this.rewardText = string.Empty;
        }
    }
}
