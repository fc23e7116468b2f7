/*
 * Builds localization keys for quest givers and maps a quest type to the RewardType of its window.
 */
using GarriNix.Common.Items;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Common.Rewards;

namespace GarriNix.Common.Quests
{
	public static class QuestsStaticInformation
	{
		/// <summary>
		/// The hero gets the bare prefix, and any other talker has its enum name appended to it.
		/// </summary>
		public static string GetKeyTalkingTo(this WhoIsTalking talker)
		{
			var questGiver = string.Empty;
			if (talker != WhoIsTalking.Hero)
				questGiver = talker.ToString();
			return "quest-giver-talkTo" + questGiver;
		}

		/// <summary>
		/// Same rule with the prefix quest-giver-, so the key for the hero ends with the dash.
		/// </summary>
		public static string GetKeyToTranslate(this WhoIsTalking talker)
		{
			var questGiver = string.Empty;
			if (talker != WhoIsTalking.Hero)
				questGiver = talker.ToString();
			return "quest-giver-" + questGiver;
		}

		public static RewardType GetWindowType(TypeOfQuest typeOfQuest)
		{
			// Quest types the switch does not list, None included, fall back to CommonEvent.
			RewardType rewardType = RewardType.CommonEvent;
			switch (typeOfQuest)
			{
				case TypeOfQuest.Side:
					rewardType = RewardType.Side;
					break;
				case TypeOfQuest.Story:
					rewardType = RewardType.Story;
					break;
				case TypeOfQuest.Event:
					rewardType = RewardType.Event;
					break;
				case TypeOfQuest.QuestEvents:
					rewardType = RewardType.QEvent;
					break;
			}
			return rewardType;
		}
	}
}
