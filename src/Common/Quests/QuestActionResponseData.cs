/*
 * Server reply to a quest action: response code and message, quest id and request type, and
 * refreshed portals when present.
 */
using GarriNix.Attributes;

using GarriNix.Common.Portals;
using GarriNix.Protocol;

namespace GarriNix.Common.Quests
{
	public class QuestActionResponseData
	{
		public ServerResponceCode responseCode;
		public string responseMessage;
		public string questId;
		public TypeOfRequestOfQuest responseType;
		public ResponseWithPortalContainer refreshedPortals;

		[Preserve]
		public QuestActionResponseData()
		{
			responseMessage = string.Empty;
			responseType = TypeOfRequestOfQuest.None;
			refreshedPortals = null;
		}

		/// <summary>
		/// This constructor does not set responseType or refreshedPortals, so they keep their field
		/// defaults.
		/// </summary>
		public QuestActionResponseData(ServerResponceCode responseCode, string message = "")
		{
			this.responseCode = responseCode;
			responseMessage = message;
		}
		/// <summary>
		/// Shows only whether portals were refreshed, not what they contain.
		/// </summary>
		public override string ToString()
		{
			return string.Format("resp code: {0} need refresh portals:{1} resp type: {2}",
				responseCode, refreshedPortals != null, responseType);
		}
	}
}
