/*
 * Defines one quest: identity and reward ids, the giver and the allowed distance to it, level,
 * texts and dialogue lines, queue position, mob chance and a single QuestTarget. As an IQuestable
 * it answers the same calls as Events, but every answer comes from that one target, so its mob
 * lists and target list reflect only questTarget.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Quests
{
	public class QuestClassCell : IQuestable
	{
		public TypeOfQuest typeOfQuest;
		public string tagGroupOfContent;
		public string idOfQuest;
		public string rewardIdOfQuest;
		public string dropRewardIdOfQuest;
		public string nameOfQuest;
		public WhoIsTalking questGiver;

		public int level;
		public double minimumDistanceToGiver;
		public double maximumDistanceToGiver;
		public string descriptionBeforeStart;
		public string descriptionInProscess;
		public string descriptionAfterFinish;

		public string[] talkingBefore;
		public string[] talkingAfter;
		public int numberInQueueOfQuests;
		public double chanceOfGeneringMob;

		public QuestTarget questTarget;

		[Preserve]
		public QuestClassCell()
		{
			// Defaults give a non-null target, empty dialogue arrays and -1 as the queue position,
			// so readers need no null checks on these.
			typeOfQuest = TypeOfQuest.None;
			questTarget = new QuestTarget();
			talkingAfter = new string[0];
			talkingBefore = new string[0];
			numberInQueueOfQuests = -1;
		}

		/// <summary>
		/// Copies field by field; the talking arrays and questTarget are shared with the source, so
		/// editing them in one object changes the other.
		/// </summary>
		public QuestClassCell(QuestClassCell toCopy)
		{
			typeOfQuest = toCopy.typeOfQuest;
			tagGroupOfContent = toCopy.tagGroupOfContent;
			idOfQuest = toCopy.idOfQuest;
			rewardIdOfQuest = toCopy.rewardIdOfQuest;
			dropRewardIdOfQuest = toCopy.dropRewardIdOfQuest;
			nameOfQuest = toCopy.nameOfQuest;
			questGiver = toCopy.questGiver;

			level = toCopy.level;
			minimumDistanceToGiver = toCopy.minimumDistanceToGiver;
			maximumDistanceToGiver = toCopy.maximumDistanceToGiver;
			descriptionBeforeStart = toCopy.descriptionBeforeStart;
			descriptionInProscess = toCopy.descriptionInProscess;
			descriptionAfterFinish = toCopy.descriptionAfterFinish;
			talkingBefore = toCopy.talkingBefore;
			talkingAfter = toCopy.talkingAfter;
			numberInQueueOfQuests = toCopy.numberInQueueOfQuests;
			chanceOfGeneringMob = toCopy.chanceOfGeneringMob;
			questTarget = toCopy.questTarget;
		}

		/// <summary>
		/// Narrows the stored double chance to float for the shared property.
		/// </summary>
		public float ChanceOfGeneringAdditionalMob => (float)chanceOfGeneringMob;
		public List<UnitGenerationParameters> GetQuestRelatedMobs()
		{
			// Delegates to the target, whose task type decides which mobs, if any, come back.
			return questTarget.GetQuestRelatedUnitsGenerationParameters();
		}

		public List<UniqueMobGenerationParameters> GetQuestRelatedUniqueMobs()
		{
			return questTarget.GetQuestUniqueMobsGenerationParameters();
		}

		/// <summary>
		/// Wraps the target in a new one-element list on each call, so adding to the result does
		/// not change the quest.
		/// </summary>
		public List<QuestTarget> GetTargets() => new List<QuestTarget> { questTarget };

		public QuestIdentificator GetQuestIdentificator()
		{
			return new QuestIdentificator(typeOfQuest, tagGroupOfContent);
		}
	}
}
