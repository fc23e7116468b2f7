/*
 * Defines a timed event quest: its schedule, texts, targets, reward id and the mob look types it
 * brings in. As an IQuestable it gathers mob generation parameters from every target and builds
 * its identificator from type and content tag. IsEventActive reads the UTC clock, while IsStarted
 * and IsEnded compare against a server time passed in.
 */
using GarriNix.Attributes;
using System;
using System.Collections.Generic;

using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;

namespace GarriNix.Common.Quests
{
	[Serializable]
	public class Events : IQuestable
	{
		public TypeOfQuest typeOfQuest;
		public string idOfEvent;
		public string tagGroupOfContent;
		public DateTime startEventTime;
		public DateTime endEventTime;
		public bool recycled;
		public string nameOfEvent;
		public string descriptionBeforeStart;
		public string descriptionInProcess;
		public string descriptionAfterFinish;
		public List<QuestTarget> listOfTargets;
		public string rewardId;
		public float chanceOfGenering;
		public int levelToStart;
		public List<MobLookType> newMobsAppearedInEvent;
		public bool newMobsRemainsAfterEvent;
		public List<string> dropWhileProcessing;
		public string movieName;

		[Preserve]
		public Events()
		{
			typeOfQuest = TypeOfQuest.Event;
			tagGroupOfContent = null;
			// Both times default to DateTime.MaxValue, so a fresh event is neither active nor
			// started until real times are set.
			startEventTime = DateTime.MaxValue;
			endEventTime = DateTime.MaxValue;
			recycled = false;
			listOfTargets = new List<QuestTarget>();
			dropWhileProcessing = new List<string>();
			newMobsAppearedInEvent = new List<MobLookType>();
			newMobsRemainsAfterEvent = false;
		}

		/// <summary>
		/// Value fields are copied, but the three lists are shared with the source, so changing a
		/// list through one object affects the other.
		/// </summary>
		public Events(Events toCopy)
		{
			typeOfQuest = toCopy.typeOfQuest;
			tagGroupOfContent = toCopy.tagGroupOfContent;
			startEventTime = toCopy.startEventTime;
			endEventTime = toCopy.endEventTime;
			recycled = toCopy.recycled;
			nameOfEvent = toCopy.nameOfEvent;
			descriptionBeforeStart = toCopy.descriptionBeforeStart;
			descriptionInProcess = toCopy.descriptionInProcess;
			descriptionAfterFinish = toCopy.descriptionAfterFinish;
			listOfTargets = toCopy.listOfTargets;
			rewardId = toCopy.rewardId;
			chanceOfGenering = toCopy.chanceOfGenering;
			levelToStart = toCopy.levelToStart;
			newMobsAppearedInEvent = toCopy.newMobsAppearedInEvent;
			newMobsRemainsAfterEvent = toCopy.newMobsRemainsAfterEvent;
			dropWhileProcessing = toCopy.dropWhileProcessing;
			movieName = toCopy.movieName;
		}

		public float ChanceOfGeneringAdditionalMob => chanceOfGenering;

		/// <summary>
		/// Appends each target's parameters in list order; with no targets the result is empty.
		/// </summary>
		public List<UnitGenerationParameters> GetQuestRelatedMobs()
		{
			var result = new List<UnitGenerationParameters>();
			foreach (var item in listOfTargets)
				result.AddRange(item.GetQuestRelatedUnitsGenerationParameters());
			return result;
		}

		public List<UniqueMobGenerationParameters> GetQuestRelatedUniqueMobs()
		{
			var result = new List<UniqueMobGenerationParameters>();
			foreach (var item in listOfTargets)
				result.AddRange(item.GetQuestUniqueMobsGenerationParameters());
			return result;
		}

		/// <summary>
		/// Returns the stored list itself, so changes made by callers alter the event.
		/// </summary>
		public List<QuestTarget> GetTargets() => listOfTargets;

		public bool IsEventActive()
		{
			// Both bounds are exclusive, so at exactly startEventTime or endEventTime the event
			// counts as inactive.
			return DateTime.UtcNow > startEventTime && DateTime.UtcNow < endEventTime;
		}

		/// <summary>
		/// Players below levelToStart get an empty list. Above it, the new mob types are returned
		/// at any time if they remain after the event, and otherwise only while it is active.
		/// </summary>
		public List<MobLookType> GetNessesaryTypes(int playerLevel)
		{
			var res = new List<MobLookType>();
			if (playerLevel < levelToStart)
				return res;

			if (newMobsRemainsAfterEvent)
				res.AddRange(newMobsAppearedInEvent);
			else if (IsEventActive())
				res.AddRange(newMobsAppearedInEvent);
			return res;
		}

		public bool IsStarted(DateTime serverTime)
		{
			// Needs serverTime strictly after the start; IsEnded likewise needs it strictly after
			// the end.
			return startEventTime.CompareTo(serverTime) < 0;
		}

		public bool IsEnded(DateTime serverTime)
		{
			return serverTime.CompareTo(endEventTime) > 0;
		}

		public QuestIdentificator GetQuestIdentificator()
		{
			return new QuestIdentificator(typeOfQuest, tagGroupOfContent);
		}
	}
}
