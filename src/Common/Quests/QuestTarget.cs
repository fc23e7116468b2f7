/*
 * Describes one quest goal and counts how far reported items or kills advance it.
 * CheckCountAsTarget picks its rule by task type: find-item and craft tasks count matching item
 * ids, and kill tasks count kills identical to unitToKill. The same data gives the mob generation
 * parameters a quest needs and decides which mobs may carry its drop.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;

using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.FightSystem;

namespace GarriNix.Common.Quests
{
	public class QuestTarget
	{
		public int targetNumber;
		public int amountToDo;
		public TypeOfTask typeOfTask;
		public string idOfStuff;
		public FightAreaType dropArea;
		public UnitGenerationParameters unitToKill;
		public UnitGenerationParameters[] unitsWithDrop;

		[Preserve]
		public QuestTarget()
		{
			unitsWithDrop = new UnitGenerationParameters[0];
		}

		/// <summary>
		/// Compares amount, task type and item id only; the target number and the units are
		/// ignored.
		/// </summary>
		public bool IsGoalEqual(QuestTarget target) =>
			amountToDo == target.amountToDo && typeOfTask == target.typeOfTask && idOfStuff == target.idOfStuff;

		public int CheckCountAsTarget(List<string> idsOfStuff = null, List<UnitGenerationParameters> mobsKilledLook = null)
		{
			var result = 0;
			switch (typeOfTask)
			{
				case TypeOfTask.FindItem:
					result += CheckForItem(idsOfStuff);
					break;
				case TypeOfTask.KillMonster:
					result += CheckForCountKill(mobsKilledLook);
					break;
				case TypeOfTask.Craft:
					result += CheckForItem(idsOfStuff);
					break;
				// Any other task type counts as one step, whatever is passed in.
				default:
					result++;
					break;
			}
			return result;
		}

		public List<UnitGenerationParameters> GetQuestRelatedUnitsGenerationParameters()
		{
			var result = new List<UnitGenerationParameters>();

			// Kill tasks yield the single unitToKill, find-item tasks yield the units with drop,
			// and other types yield nothing.
			if (typeOfTask == TypeOfTask.KillMonster && unitToKill != null)
				result.Add(unitToKill);
			else if (typeOfTask == TypeOfTask.FindItem && unitsWithDrop != null)
				result.AddRange(unitsWithDrop);

			return result;
		}

		public List<UniqueMobGenerationParameters> GetQuestUniqueMobsGenerationParameters()
		{
			return GetQuestRelatedUnitsGenerationParameters().OfType<UniqueMobGenerationParameters>().ToList();
		}

		public bool CheckHaveDrop(UnitGenerationParameters mob, FightAreaType fightAreaType = FightAreaType.None)
		{
			// The area is checked first; after that, a null or empty unit list lets any mob carry
			// the drop.
			if (dropArea != FightAreaType.None && dropArea != fightAreaType)
				return false;
			if (unitsWithDrop == null || unitsWithDrop.Length == 0)
				return true;
			for (int i = 0; i < unitsWithDrop.Length; i++)
				if (unitsWithDrop[i].IsIdentical(mob))
					return true;
			return false;
		}

		private int CheckForCountKill(List<UnitGenerationParameters> mobsKilledLook)
		{
			if (mobsKilledLook == null || unitToKill == null)
				return 0;
			return mobsKilledLook.Count(a => a.IsIdentical(unitToKill));
		}

		private int CheckForItem(List<string> idsOfStuff)
		{
			if (idsOfStuff == null || idsOfStuff.Count == 0)
				return 0;
			// Example: with idOfStuff "a" and ids "a", "b", "a", the count is 2.
			return idsOfStuff.Count(a => a.Equals(idOfStuff));
		}
	}
}
