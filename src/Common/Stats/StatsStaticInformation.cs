/*
 * Static rules about stat categories: which four are basic, which defence stat answers each attack
 * stat, the value bounds of each category, and which max stat caps Health and Mana. A dependency
 * list per stat is built by a reflection helper the first time one is requested and then reused.
 */
using System;
using System.Collections.Generic;
using GarriNix.Extension;

namespace GarriNix.Common.Stats
{
	public static class StatsStaticInformation
	{
		/// <summary>
		/// The iteration in BasicStats.AddDefault and StatsHelper.CalculateBasicStats follows this
		/// order.
		/// </summary>
		public static readonly List<StatCategory> basicCategories = new List<StatCategory>
		{
			StatCategory.Vitality,
			StatCategory.Agility,
			StatCategory.Intelligence,
			StatCategory.Strength
		};

		private static Dictionary<StatCategory, List<StatCategory>> _statsDependencyDictionary;


		public static bool StatIsBasic(StatCategory stat)
		{
			return basicCategories.Contains(stat);
		}

		public static StatCategory GetDefenseStatForAttackStat(StatCategory stat)
		{
			switch (stat)
			{
				case StatCategory.MagicAttack:
					return StatCategory.MagicDefence;
				case StatCategory.PhysicalAttack:
					return StatCategory.PhysicalDefense;
				default:
					// Only magic and physical attack have a matching defence stat. Any other
					// category throws.
					throw new ArgumentOutOfRangeException(nameof(stat), stat, null);
			}
		}

		/// <summary>
		/// Most categories have no practical upper bound. The three chance stats have fixed
		/// ceilings; for example, evasion is capped at 0.55.
		/// </summary>
		public static double MaxStatValue(StatCategory statCategory)
		{
			switch (statCategory)
			{
				case StatCategory.None:
					return 0.0;
				case StatCategory.Strength:
				case StatCategory.Agility:
				case StatCategory.Intelligence:
				case StatCategory.Vitality:
				case StatCategory.Health:
				case StatCategory.HealthMax:
				case StatCategory.Mana:
				case StatCategory.ManaMax:
				case StatCategory.PhysicalAttack:
				case StatCategory.PhysicalDefense:
				case StatCategory.MagicAttack:
				case StatCategory.MagicDefence:
				case StatCategory.CriticalHitMultiplierPercentage:
					return double.MaxValue;
				case StatCategory.CriticalHitChance:
					return 0.25;
				case StatCategory.EvasionChance:
					return 0.55;
				case StatCategory.BlockChance:
					return 0.38;
				default:
					throw new ArgumentOutOfRangeException(nameof(statCategory), statCategory, null);
			}
		}

		public static StatCategory GetStatMaxCategory(StatCategory stat)
		{
			if (stat == StatCategory.Health)
				return StatCategory.HealthMax;
			if (stat == StatCategory.Mana)
				return StatCategory.ManaMax;
			// Every other stat acts as its own max.
			return stat;
		}

		public static double MinStatValue(StatCategory statCategory)
		{
			switch (statCategory)
			{
				case StatCategory.None:
					return 0.0;
				case StatCategory.Strength:
				case StatCategory.Agility:
				case StatCategory.Intelligence:
				case StatCategory.Vitality:
				case StatCategory.Mana:
				case StatCategory.ManaMax:
				case StatCategory.PhysicalAttack:
				case StatCategory.PhysicalDefense:
				case StatCategory.MagicAttack:
				case StatCategory.MagicDefence:
				case StatCategory.CriticalHitMultiplierPercentage:
					return 0.0;
				case StatCategory.CriticalHitChance:
				case StatCategory.EvasionChance:
				case StatCategory.BlockChance:
					return 0.0;
				case StatCategory.Health:
				case StatCategory.HealthMax:
					// Health and HealthMax have no practical lower bound, while every other
					// category bottoms out at 0.
					return double.MinValue;
				default:
					throw new ArgumentOutOfRangeException(nameof(statCategory), statCategory, null);
			}
		}

		public static List<StatCategory> GetStatsDependencyList (StatCategory stat)
		{
			if (_statsDependencyDictionary == null)
				_statsDependencyDictionary = ReflectionHelper.GetValuesOfMemberAttributeNoGeneric();

			// A stat with no entry makes the indexer throw KeyNotFoundException.
			return _statsDependencyDictionary[stat];
		}

	}
}
