/*
 * One marathon day, given by its number and a list of reward entries for level bands; the
 * parameterless constructor leaves both unset.
 */
using System.Collections.Generic;

using GarriNix.Attributes;

namespace GarriNix.Common.Marathon
{
	public class MarathonDayData
	{
		public int Number;
		public List<MarathonDayRewardsData> Rewards;

		[Preserve]
		public MarathonDayData()
		{    
		}
		[Preserve]
		public MarathonDayData(int number, List<MarathonDayRewardsData> rewards)
		{
			Number = number;
			Rewards = rewards;
		}
	}
}
