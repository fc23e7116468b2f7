/*
 * One reward option for a marathon day: an item reward id for players from MinLevel to MaxLevel.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Marathon
{
	public class MarathonDayRewardsData
	{
		public int MinLevel;
		public int MaxLevel;
		public string ItemRewardId;

		[Preserve]
		public MarathonDayRewardsData()
		{
		}
		[Preserve]
		public MarathonDayRewardsData(int minLevel, int maxLevel, string reward)
		{
			MinLevel = minLevel;
			MaxLevel = maxLevel;
			ItemRewardId = reward;
		}
	}
}
