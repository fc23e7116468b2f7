/*
 * One target's progress delta: its number, its condition and the amount added.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Quests.Notification
{
	public class TargetProgressUpdateInfo
	{
		public int targetNumber;
		public ConditionOfQuest targetCondition;
		public int addAmount;

		[Preserve]
		public TargetProgressUpdateInfo()
		{
		}
	}
}
