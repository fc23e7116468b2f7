/*
 * Describes one quest's change for a notification: the notification kind, the quest id and type,
 * its condition, and a list of per-target progress increments. Both constructors create the list,
 * so the Add methods can append at once, and neither sets questCondition.
 */
using System.Collections.Generic;

using GarriNix.Attributes;

namespace GarriNix.Common.Quests.Notification
{
	public class QuestUpdateInfo
	{
		public QuestNotificationType notificationType;
		public string questId;
		public TypeOfQuest typeOfQuest;
		public ConditionOfQuest questCondition;
		public List<TargetProgressUpdateInfo> progressUpdates;

		[Preserve]
		public QuestUpdateInfo()
		{
			progressUpdates = new List<TargetProgressUpdateInfo>();
		}

		public QuestUpdateInfo(QuestNotificationType notificationType, string questId, TypeOfQuest typeOfQuest)
		{
			this.notificationType = notificationType;
			this.questId = questId;
			this.typeOfQuest = typeOfQuest;
			progressUpdates = new List<TargetProgressUpdateInfo>();
		}

		public void AddProgressUpdateInfo(TargetProgressUpdateInfo info)
		{
			progressUpdates.Add(info);
		}

		/// <summary>
		/// Builds the entry inline; entries for the same target number are appended, not merged.
		/// </summary>
		public void AddProgressUpdateInfo(int targetNumber, int addAmount, ConditionOfQuest conditionOfTarget)
		{
			progressUpdates.Add(new TargetProgressUpdateInfo
			{
				targetNumber = targetNumber,
				addAmount = addAmount,
				targetCondition = conditionOfTarget
			});
		}
	}
}
