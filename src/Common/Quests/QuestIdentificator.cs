/*
 * Identifies a quest group by TypeOfQuest and a tag.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Quests
{
	public struct QuestIdentificator
	{
		public TypeOfQuest Type;
		public string EventTag;

		[Preserve]
		public QuestIdentificator(TypeOfQuest type)
		{
			Type = type;
			EventTag = string.Empty;
		}

		/// <summary>
		/// The tag is stored as given, so it can be null, unlike the empty string of the
		/// one-argument form.
		/// </summary>
		public QuestIdentificator(TypeOfQuest type, string eventTag)
		{
			Type = type;
			EventTag = eventTag;
		}
	}
}
