/*
 * Computes a unit's stats with its equipped items applied. Basic stats are rebuilt from the unit's
 * initial values. Each one gets the point and percentage modifications that the items' passive
 * fight components give for that category. Derived stats are then generated from the rebuilt basic
 * stats through FightStatsGenerationProvider, always with the StrengthBased role, and get their
 * own item modifications. Modifications are stored per item, and only items with a nonzero effect
 * are recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;

namespace GarriNix.Common.Stats
{
	public static class StatsHelper
	{
		public static Stat GetStatWithEquipment(this IFightable fightable, StatCategory stat, DamageType damageType, Stats.StatsGeneration.FightStatsGenerationProvider statsGenerationProvider)
		{
			// Basic values come from the fightable's current fight stats, and equipment
			// modifications are layered on top of them.
			var basicStats = FightStats.GetCurrentPlayerBasicStats(fightable.GetCurrentFightStats().Stats);
			return CalculateStat(stat, basicStats, fightable.GetEquippedItems(), damageType, statsGenerationProvider);
		}


		public static List<Stat> CalculateAllStats(BasicStats basicStats, List<Item> equippedItems, Stats.StatsGeneration.FightStatsGenerationProvider statsGenerationProvider)
		{
			var calculatedStats = new List<Stat>();

			var calcultedBasicsStats = CalculateBasicStats(basicStats, equippedItems);
			foreach (var calcultedBasicsStat in calcultedBasicsStats.Stats)
			{
				calculatedStats.Add(calcultedBasicsStat);
			}

			// Every StatCategory except None and the basic ones is generated here; the basic ones
			// were added from the rebuilt stats above.
			var allStatsCategories = Enum.GetValues(typeof(StatCategory)).Cast<StatCategory>().ToList();
			foreach (var category in allStatsCategories)
			{
				if (category == StatCategory.None || StatsStaticInformation.basicCategories.Contains(category))
				{
					continue;
				}

				var calculatedStat = new Stat(category, 0);
				calculatedStat.value.initialValue = statsGenerationProvider.GenerateStatValue(category, calcultedBasicsStats, Stats.StatsGeneration.UnitRole.StrengthBased);

				// No damage type is passed, so passives tied to any damage type are all included.
				var modifications = GetModifications(category, equippedItems);
				calculatedStat.value.SetModifications(modifications);
				calculatedStats.Add(calculatedStat);

			}

			return calculatedStats;
		}

		public static Stat CalculateStat(StatCategory category, BasicStats basicStats, List<Item> equippedItems, DamageType damageType,
			Stats.StatsGeneration.FightStatsGenerationProvider statsGenerationProvider)
		{
			var calculatedBaseStats =  CalculateBasicStats(basicStats, equippedItems);
			// A basic category returns the rebuilt stat directly, with its item modifications in
			// its value.
			if (StatsStaticInformation.basicCategories.Contains(category))
			{
				return calculatedBaseStats.GetStat(category);
			}

			var calculatedStat = new Stat(category, 0) { value = { initialValue = statsGenerationProvider.GenerateStatValue(category, calculatedBaseStats, Stats.StatsGeneration.UnitRole.StrengthBased) } };
			// When a damage type is given, passives tied to a different damage type are skipped,
			// while untyped passives still count.
			var modifications = GetModifications(category, equippedItems, damageType);
			calculatedStat.value.SetModifications(modifications);
			return calculatedStat;
		}

		static Dictionary<Item, ModificationValues> GetModifications(StatCategory statCategory, List<Item> equippedItems, DamageType damageType = DamageType.None)
		{
			var modifications = new Dictionary<Item, ModificationValues>();

			foreach (var item in equippedItems)
			{
				var components = item.GetComponent<FightComponentGroup>().GetComponents();
				// Items without fight components add nothing.
				if (components == null || components.Count == 0)
				{
					continue;
				}

				// Components that must be used count only for buffs, weapons, passive skills,
				// artefacts and uncategorised items. For other items, only components without that
				// flag contribute.
				var fightData = components.OfType<FightDataComponent>().Where(a => (!a.needsToBeUsed || NeedCalculateNeedToBeUseStatChange(item.category))).ToList();
				if (fightData.Count == 0)
				{
					continue;
				}

				var modification = GetComponentsModificationValues(fightData, statCategory, damageType);

				// Items whose two totals are both zero are skipped. The same item appearing twice
				// in the list would make Add throw.
				if (Math.Abs(modification.percentageValue) > double.Epsilon || Math.Abs(modification.pointValue) > double.Epsilon)
					modifications.Add(item, modification);
			}

			return modifications;
		}
		static ModificationValues GetComponentsModificationValues(List<FightDataComponent> components, StatCategory statCategory,
			DamageType damageType = DamageType.None)
		{
			var modification = new ModificationValues();
			foreach (var fightData in components)
				if (fightData is PassiveFightComponent passiveSkill)
				{
					// Skipped when the affected stat differs, or when a damage type was requested
					// and the passive has a different damage type that is not None.
					if (passiveSkill.fightStatChange.affectedStat != statCategory ||
					    (damageType != DamageType.None && passiveSkill.fightStatChange.damageType != DamageType.None &&
					     passiveSkill.fightStatChange.damageType != damageType))
					{
						continue;
					}

					// Percentage and point amounts add up separately across components. For
					// example, two Percentage changes of 10 and 5 give a percentageValue of 15,
					// and a Point change of 3 gives a pointValue of 3.
					if (passiveSkill.fightStatChange.changeType == ChangeStatType.Percentage)
						modification.percentageValue += passiveSkill.fightStatChange.amount;
					else if (passiveSkill.fightStatChange.changeType == ChangeStatType.Point)
						modification.pointValue += passiveSkill.fightStatChange.amount;
				}

			return modification;
		}


		static BasicStats CalculateBasicStats(BasicStats basicStats, List<Item> equippedItems)
		{
			var calculatedStats = new BasicStats();
			// Each basic category is seeded at 0 before the loop sets its computed stat.
			calculatedStats.AddDefault();
			foreach (var cat in StatsStaticInformation.basicCategories)
			{
				// A basic category missing from the input starts from 0.
				var calculatedStat = new Stat(cat, basicStats.GetStat(cat)?.value.initialValue ?? 0);
				var modifications = GetModifications(cat, equippedItems);
				calculatedStat.value.SetModifications(modifications);

				calculatedStats.SetStat(cat, calculatedStat);
			}

			return calculatedStats;
		}

		private static bool NeedCalculateNeedToBeUseStatChange(ItemCategory itemCategory)
		{
			// Any other item category drops the components flagged needsToBeUsed.
			switch (itemCategory)
			{
				case ItemCategory.Buff:
				case ItemCategory.Weapon:
				case ItemCategory.SkillPassive:
				case ItemCategory.Artefact:
				case ItemCategory.None:
					return true;
			}

			return false;
		}
	}
}
