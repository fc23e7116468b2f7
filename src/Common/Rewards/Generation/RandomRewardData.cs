/*
 * Holds a random reward definition that refers to its config and item pools by id strings, plus
 * its type and match parameters; the constructor leaves parameters null.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Rewards.Generation.Parameters;

namespace GarriNix.Common.Rewards.Generation
{
    public class RandomRewardData
    {
        public GeneratedRewardType type;
        public string identificator;
        public string configId;
        public List<string> itemPoolsIds;
        public List<RewardParameterComponent> parameters;

        [Preserve]
        public RandomRewardData()
        {
            this.itemPoolsIds = new List<string>();
        }
    }
}
