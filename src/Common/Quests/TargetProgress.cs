/*
 * Progress of one quest target: its number, its condition and the count done so far.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Quests
{
	public class TargetProgress
	{
		public int targetNumber;
		public ConditionOfQuest targetCondition;
		public int alreadyDone;

		[Preserve]
		public TargetProgress()
		{
			targetCondition = ConditionOfQuest.NotStarted;
		}

		/// <summary>
		/// Takes only the target number from the target; progress starts at zero and NotStarted.
		/// </summary>
		public TargetProgress(QuestTarget target)
		{
			targetCondition = ConditionOfQuest.NotStarted;
			alreadyDone = 0;
			targetNumber = target.targetNumber;
		}
	}
}
