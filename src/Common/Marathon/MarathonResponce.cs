/*
 * Bundles monthly and weekly marathon state for one response: the day list of each track, the
 * current reward day number and reward of each track, and whether the hero logged in today. The
 * full constructor stores each argument in its field as given, so it keeps references to the lists
 * and reward objects it receives.
 */
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.Common.Rewards.Components;

namespace GarriNix.Common.Marathon
{
	public class MarathonResponce
	{
		public List<HeroMarathonDayData> MarathonDays;
		public List<WeeklyMarathonDayData> WeeklyMarathonDays;
		public int CurrentMonthlyRewardDay;
		public int CurrentWeeklyRewardDay;
		public RewardTransferComponent CurrentMonthlyReward;
		public RewardTransferComponent CurrentWeeklyReward;
		public bool HeroLoginedToday;

		[Preserve]
		public MarathonResponce()
		{
		}
		[Preserve]
		public MarathonResponce(List<HeroMarathonDayData> marathonDays, List<WeeklyMarathonDayData> weeklyMarathonDays,
		int currentMonthlyRewardDay, int currentWeeklyRewardDay,
		RewardTransferComponent currentMonthlyReward, RewardTransferComponent currentWeeklyReward,
		bool heroLoginedToday)
		{
			MarathonDays = marathonDays;
			WeeklyMarathonDays = weeklyMarathonDays;
			CurrentMonthlyRewardDay = currentMonthlyRewardDay;
			CurrentWeeklyRewardDay = currentWeeklyRewardDay;
			CurrentMonthlyReward = currentMonthlyReward;
			CurrentWeeklyReward = currentWeeklyReward;
			HeroLoginedToday = heroLoginedToday;
		}
	}
}
