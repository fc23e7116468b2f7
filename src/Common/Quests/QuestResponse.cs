/*
 * Quest data for one response: story, side and event catalogs, event quests grouped by string key,
 * the player's current quests and optional refreshed portals.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

using GarriNix.Common.Portals;

namespace GarriNix.Common.Quests
{
	public class QuestResponse
	{
		public string responseMessage;
		public TypeOfRequestOfQuest responseType;

		public List<QuestClassCell> allStoryQuests;
		public List<QuestClassCell> allSideQuests;
		public List<Events> allEvents;
		public Dictionary<string, QuestClassCell[]> allEventQuests;
		public List<PlayerQuestData> currentQuests;
		public ResponseWithPortalContainer refreshedPortals;

		[Preserve]
		public QuestResponse()
		{
			responseMessage = string.Empty;
			responseType = TypeOfRequestOfQuest.None;
			allStoryQuests = new List<QuestClassCell>();
			allSideQuests = new List<QuestClassCell>();
			allEvents = new List<Events>();
			allEventQuests = new Dictionary<string, QuestClassCell[]>();
			refreshedPortals = null;
			currentQuests = new List<PlayerQuestData>();
		}
		public override string ToString()
		{
			return string.Format("resp type: {0}", responseType);
		}
	}
}
