/*
 * Client request about a quest: request type, quest type and id; both enums start as None.
 */
using GarriNix.Attributes;
using GarriNix.Common.Localization;

namespace GarriNix.Common.Quests
{
	public class QuestTransfer
	{
		public TypeOfRequestOfQuest requestType;
		public TypeOfQuest typeOfQuest;
		public string questId;

		[Preserve]
		public QuestTransfer()
		{
			requestType = TypeOfRequestOfQuest.None;
			typeOfQuest = TypeOfQuest.None;
		}
	}
}
