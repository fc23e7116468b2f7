/*
 * Links a reward item id to a level range from MinLevel to MaxLevel; the three-argument
 * constructor sets all three fields.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Tunnels
{
    public class TunnelReward
    {
        public int MinLevel;
        public int MaxLevel;

        public string ItemRewardId;

        [Preserve]
        public TunnelReward() { }
        [Preserve]
        public TunnelReward(int minLevel, int maxLevel, string reward)
        {
            MinLevel = minLevel;
            MaxLevel = maxLevel;
            ItemRewardId = reward;
        }
    }
}
