/*
 * Links a day Number to a RewardId. The two-argument constructor copies its arguments, while the
 * parameterless one leaves Number at zero and RewardId null.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Marathon
{
    public class HeroMarathonDayData
    {
        public int Number;
        public string RewardId;

        [Preserve]
        public HeroMarathonDayData()
        {
        }

        [Preserve]
        public HeroMarathonDayData(int number, string reward)
        {
            this.Number = number;
            this.RewardId = reward;
        }
    }
}
