/*
 * Holds a fighter's in-fight stats and applies the stat changes that a turn produces. ApplyResults
 * keeps the saved stat changes and hands them to ApplyChanges. ApplyChanges rebuilds the stats
 * with equipment from the basic stats and the equipped items, so health and mana can be capped by
 * HealthMax and ManaMax. Every other stat takes its differences one by one. IsDeadNow reads the
 * resulting Health value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;

namespace GarriNix.FightSystem.Fightables
{
	public class FightStats : StatsController
	{
		[Preserve]
		public FightStats()
		{
			// Creates one stat at 0 for each StatCategory value, then removes the excluded
			// categories, so Stats never holds StatCategory.None.
			Stats = new List<Stat>();
			foreach (StatCategory cat in Enum.GetValues(typeof(StatCategory)))
				Stats.Add(new Stat(cat, 0));
			
			Array.ForEach(_excludedStats, excluded => Stats.RemoveAll(stat => stat.statCategory == excluded));
		}

		/// <summary>
		/// Categories that get no Stat entry. Because of this, a change aimed at one of them would
		/// fail the First lookup in ApplyChanges.
		/// </summary>
		private static readonly StatCategory[] _excludedStats = { StatCategory.None };

		public void ApplyResults(IEnumerable<ResultContainer> listOfResults,
			IEnumerable<Item> equippedItems,
			int level,
			FightStatsGenerationProvider statsGenerationProvider)
		{
			// Results without a stat change, or with needToSave false, are dropped before anything
			// is applied.
			var statChanges = listOfResults
				.Where(result => result.statChange != null && result.statChange.needToSave)
				.Select(result => result.statChange);

			ApplyChanges(statChanges, equippedItems, level, statsGenerationProvider);
		}

		/// <summary>
		/// A fighter counts as dead below 1 health, so 0.5 is dead and 1 is alive. It returns false
		/// when no Health stat is found.
		/// </summary>
		public bool IsDeadNow()
		{
			var health = GetStat(StatCategory.Health);
			return health != null && (health.GetValue() < 1);
		}
		
		/// <summary>
		/// Projects each basic category to a new Stat built from its initialValue, so the returned
		/// BasicStats shares no Stat objects with the list it reads. First throws if a basic
		/// category is missing from the list.
		/// </summary>
		public static BasicStats GetCurrentPlayerBasicStats(List<Stat> stats)
		{
			return new BasicStats(
				StatsStaticInformation.basicCategories
					.Select(basicCategory
						=> stats.First(s => s.statCategory.Equals(basicCategory)))
					.Select(stat => new Stat(stat.statCategory, stat.value.initialValue))
					.ToList());
		}

		private void ApplyChanges(IEnumerable<StatChange> statChanges, IEnumerable<Item> equippedItems, int level, FightStatsGenerationProvider statsGenerationProvider)
		{
			// These equipment-inclusive stats serve only as caps for health and mana; the stored
			// Stats list does not change here.
			var basicPlayerStats = GetCurrentPlayerBasicStats(Stats);
			var statsWithEquipment = StatsHelper.CalculateAllStats(basicPlayerStats, equippedItems.ToList(), statsGenerationProvider);
			
			// The changes are materialized once, so the three filters below do not each run the
			// upstream Where/Select again.
			var changeList = statChanges.ToList();
			var healthChanges = changeList
				.Where(statChange => statChange.affectedStat == StatCategory.Health);
			ChangeHealth(healthChanges, statsWithEquipment);

			var manaChanges = changeList
				.Where(statChange => statChange.affectedStat == StatCategory.Mana);
			ChangeMana(manaChanges, statsWithEquipment);

			var factRelatedChanges = changeList
				.Where(statChange => statChange.affectedStat != StatCategory.Health && statChange.affectedStat != StatCategory.Mana);
			// Stats other than health and mana take each change on its own, with no cap, in list
			// order.
			foreach (var change in factRelatedChanges)
			{
				var stat = Stats.First(s => s.statCategory == change.affectedStat);
				stat.SetDifferenceToValue(change.difference);
			}
		}

		/// <summary>
		/// Sums all health changes first and only then compares the total with the maximum. For
		/// example, with health 80, HealthMax 100 and changes +30 and −5, the sum of 25 gives 105,
		/// which is over 100, so health is set to 100. With changes −50 the sum goes through
		/// SetDifferenceToValue.
		/// </summary>
		private void ChangeHealth(IEnumerable<StatChange> healthChanges, IEnumerable<Stat> statsWithEquipment)
		{
			var healthMax = statsWithEquipment.FirstOrDefault(stat => stat.statCategory.Equals(StatCategory.HealthMax));
			var statChange = healthChanges.Sum(change => change.difference);
			if (GetStat(StatCategory.Health).GetValue() + statChange > healthMax.GetValue())
				GetStat(StatCategory.Health).SetInitialValue(healthMax.GetValue());
			else GetStat(StatCategory.Health).SetDifferenceToValue(statChange);
		}

		/// <summary>
		/// Does for mana against ManaMax the same as ChangeHealth does for health: it sums all the
		/// changes, then either sets the maximum or applies the sum.
		/// </summary>
		private void ChangeMana(IEnumerable<StatChange> manaChanges, IEnumerable<Stat> statsWithEquipment)
		{
			var manaMax = statsWithEquipment.FirstOrDefault(stat => stat.statCategory.Equals(StatCategory.ManaMax));
			var statChange = manaChanges.Sum(change => change.difference);
			if (GetStat(StatCategory.Mana).GetValue() + statChange > manaMax.GetValue())
				GetStat(StatCategory.Mana).SetInitialValue(manaMax.GetValue());
			else GetStat(StatCategory.Mana).SetDifferenceToValue(statChange);
		}
	}
}
