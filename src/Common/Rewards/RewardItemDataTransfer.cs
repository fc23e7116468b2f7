/*
 * Carries a list of predefined rewards that the constructor creates empty with zero initial
 * capacity.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Rewards
{
    public class  RewardItemDataTransfer
    {
        public List<RewardData> predefinedRewards;

        [Preserve]
        public RewardItemDataTransfer()
        {
            this.predefinedRewards = new List<RewardData>(0);
        }
    }
}
