/*
 * Tracks a player's state in one quest: id, type, overall condition and per-target progress. It
 * can be built from a stored copy, from a QuestClassCell with its single target, or from an Events
 * entry with one progress per target. CheckTasksCompletion rolls target states up into the quest
 * state, and SetCondition pushes a state down to all targets.
 */
using GarriNix.Attributes;
using System.Collections.Generic;

using GarriNix.Common.Localization;
using System.Diagnostics.CodeAnalysis;
using GarriNix.Common.Items;
using GarriNix.Common.Mobs.Generation.Parameters;
using System.Linq;

namespace GarriNix.Common.Quests
{
	public class PlayerQuestData
	{
		public string idOfQuest;
		public TypeOfQuest typeOfQuest;
		public ConditionOfQuest questCondition;
		public List<TargetProgress> targetProgresses;

		public int numberInQueueOfQuests;
		public bool mobsWasGenerated;
		public bool questItemDropped;

		[Preserve]
		public PlayerQuestData()
		{
			questCondition = ConditionOfQuest.NotStarted;
			targetProgresses = new List<TargetProgress>();
		}

		public PlayerQuestData(PlayerQuestData questData)
		{
			// A null source leaves every field at its default, targetProgresses included;
			// otherwise the progress list is shared, not copied.
			if (questData == null)
				return;
			idOfQuest = questData.idOfQuest;
			typeOfQuest = questData.typeOfQuest;
			numberInQueueOfQuests = questData.numberInQueueOfQuests;
			questCondition = questData.questCondition;
			targetProgresses = questData.targetProgresses;
		}

		public PlayerQuestData(QuestClassCell quest)
		{
			idOfQuest = quest.idOfQuest;
			typeOfQuest = quest.typeOfQuest;
			questCondition = ConditionOfQuest.NotStarted;
			numberInQueueOfQuests = quest.numberInQueueOfQuests;
			targetProgresses = new List<TargetProgress> { new TargetProgress(quest.questTarget) };
		}

		public PlayerQuestData(Events eventData)
		{
			idOfQuest = eventData.idOfEvent;
			typeOfQuest = eventData.typeOfQuest;
			questCondition = ConditionOfQuest.NotStarted;
			// Events get -1, the same queue value a default QuestClassCell has.
			numberInQueueOfQuests = -1;
			targetProgresses = new List<TargetProgress>();
			for (int i = 0; i < eventData.listOfTargets.Count; i++)
				targetProgresses.Add(new TargetProgress(eventData.listOfTargets[i]));
		}

		/// <summary>
		/// Returns null when the list is null or no entry has that number; if numbers repeat, the
		/// first match wins.
		/// </summary>
		public TargetProgress GetTargetProgress(int number) => targetProgresses?.FirstOrDefault(a => a.targetNumber == number);

		public ConditionOfQuest CheckTasksCompletion()
		{
			// Starts true, so an empty target list counts as completed; an incomplete check
			// returns the stored condition unchanged.
			bool toCompleted = true;
			foreach (var item in targetProgresses)
				toCompleted = toCompleted && (item.targetCondition == ConditionOfQuest.Completed);
			if (toCompleted)
				questCondition = ConditionOfQuest.Completed;
			return questCondition;
		}

		public void SetCondition(ConditionOfQuest condition)
		{
			questCondition = condition;
			foreach (var target in targetProgresses)
				target.targetCondition = condition;
		}
	}
}
