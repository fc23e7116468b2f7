/*
 * Collects QuestUpdateInfo entries for one notification; AddQuestUpdate appends them in call order
 * without checking for duplicates.
 */
using System.Collections.Generic;

using GarriNix.Attributes;
using GarriNix.Common.Rewards.Components;

namespace GarriNix.Common.Quests.Notification
{
	public class QuestUpdateNotificationData
	{
		public List<QuestUpdateInfo> questUpdates;

		[Preserve]
		public QuestUpdateNotificationData()
		{
			questUpdates = new List<QuestUpdateInfo>();
		}

		public void AddQuestUpdate(QuestUpdateInfo updateInfo)
		{
			questUpdates.Add(updateInfo);
		}
	}
}
