/*
 * A weekly marathon day with its number and a single reward id, unlike monthly days, which hold
 * reward lists for level bands.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Marathon
{
	public class WeeklyMarathonDayData
	{
		public int Number;
		public string RewardId;

		[Preserve]
		public WeeklyMarathonDayData()
		{
		}

		[Preserve]
		public WeeklyMarathonDayData(int number, string rewardId)
		{
			Number = number;
			RewardId = rewardId;
		}
	}
}
