/*
 * Resolves one round of fight actions into a shared list of ActionResult entries and answers stat
 * queries against that list. ProcessActions clears the list, appends each action's internal
 * actions, runs them in priority order and gathers results from those that can execute. The query
 * methods filter that list by the fighter's identifier, so they reflect only the latest
 * ProcessActions call. Stat queries regenerate derived stats from their dependencies before
 * applying the changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;

namespace GarriNix.FightSystem.Core
{
	public class FightActionHandler : IFightActionHandler
	{
		readonly ILogger _logger;
		readonly Random _random;
		readonly FightStatsGenerationProvider _statsGenerationProvider;

		/// <summary>
		/// Results of the current ProcessActions call. It is cleared at the start of each call and
		/// returned by reference, so a list the caller holds changes on the next call.
		/// </summary>
		readonly List<ActionResult> _currentResults = new List<ActionResult>();

		public FightActionHandler(ILogger logger, Random random, FightStatsGenerationProvider statsGenerationProvider)
		{
			_logger = logger;
			_random = random;
			_statsGenerationProvider = statsGenerationProvider;
		}
		public Random GetRandom() => _random;

		public DamageType GetForcedDamageType(IFightable attacker)
		{
			// The first result with a forced type wins, and None means none is forced.
			var forcingResult = GetFightableActionsResults(attacker).FirstOrDefault(a => a.statChange != null && a.statChange.forcedDamageType != DamageType.None);
			return forcingResult != null ? forcingResult.statChange.forcedDamageType : DamageType.None;
		}
		public double GetActionsHealthDifference(IFightable target)
		{
			// Sums the raw health differences for the target, adding point and percentage changes
			// of all damage types together.
			return _currentResults
				.Where(a => string.Equals(a.target.GetIdentifier(), target.GetIdentifier(), StringComparison.Ordinal) && a.statChange?.affectedStat == StatCategory.Health)
				.Sum(a => a.statChange.difference);
		}

		public double GetFightableStatWithCurrentDifference(IFightable target, StatCategory stat, DamageType damageType = DamageType.None)
		{
			// A missing stat starts from 0.
			var targetStatInitialAmount = target.GetCurrentFightStats().GetStat(stat)?.value.initialValue ?? 0;
			var actions = GetFightableActionsResults(target).ToList();

			return GetActionsCurrentStatWithDifference(actions, stat, targetStatInitialAmount, target, damageType);
		}
		public IEnumerable<ActionResult> GetFightableActionsResults(IFightable fightable) => _currentResults.Where(a => string.Equals(a.target.GetIdentifier(), fightable.GetIdentifier(), StringComparison.Ordinal));
		public List<ActionResult> ProcessActions(List<FightActionBase> actions)
		{
			_currentResults.Clear();

			// This changes the caller's list. Internal actions are gathered only from the actions
			// passed in, before they are added.
			actions.AddRange(GetAllInternalActions(actions));

			// OrderBy is stable, so actions with equal priority keep their list order.
			actions = actions.OrderBy(a => a.priority).ToList();
			foreach (var action in actions)
			{
				action.logger = _logger;
				// Set before CanBeExecutedNow so the action can query this handler. At that point
				// the list holds only results of actions ordered earlier.
				action.context = this;
				if (action.CanBeExecutedNow())
					_currentResults.AddRange(action.GetResultDescriptions());
			}
			return _currentResults;
		}

		public double GetActionsCurrentStatWithDifference(List<ActionResult> actions, StatCategory stat, double initialAmount, IFightable fighter, DamageType damageType)
		{
			List<StatCategory> statDependencies = null;
			try
			{
				statDependencies = StatsStaticInformation.GetStatsDependencyList(stat);
			}
			catch (Exception ex)
			{
				_logger.Log(typeof(FightActionHandler), $"get stat dependency ERROR {ex}");
			}

			// Without a dependency list, including when the lookup throws, the changes apply
			// directly to initialAmount.
			if (statDependencies == null)
				return GetStatDifferenceFromActions(actions, stat, initialAmount, damageType);

			var basicStats = new BasicStats();
			basicStats.AddDefault();

			var dependencyStatsBaseValue = new Dictionary<StatCategory, double>();
			// Base values come from default stats with the StrengthBased role. Each dependency
			// must appear once, since Add throws on a duplicate key.
			statDependencies.ForEach(a => dependencyStatsBaseValue.Add(a, _statsGenerationProvider.GenerateStatValue(a, basicStats, UnitRole.StrengthBased)));
			foreach (var key in dependencyStatsBaseValue.Keys.ToList())
			{
				// Basic stats add the fighter's initial value. Each dependency then takes its
				// action changes and is written back before the final stat is generated from them.
				if (StatsStaticInformation.StatIsBasic(key))
					dependencyStatsBaseValue[key] += fighter.GetCurrentFightStats().GetStat(key).value.initialValue;

				dependencyStatsBaseValue[key] = GetStatDifferenceFromActions(actions, key, dependencyStatsBaseValue[key], damageType);
				basicStats.SetStat(key, dependencyStatsBaseValue[key]);
			}

			var generatedStatValue = _statsGenerationProvider.GenerateStatValue(stat, basicStats, UnitRole.StrengthBased);

			return GetStatDifferenceFromActions(actions, stat, generatedStatValue, damageType);
		}

		List<FightActionBase> GetAllInternalActions(List<FightActionBase> actions)
		{
			var res = new List<FightActionBase>();
			foreach (var action in actions)
			{
				res.AddRange(action.AllInternalActions());
			}
			return res;
		}

		double GetStatDifferenceFromActions(List<ActionResult> actions, StatCategory stat, double initialAmount, DamageType damageType)
		{
			// A damageType of None accepts every type. Changes typed None always count.
			var statActions = actions.Where(a => a.statChange != null && a.statChange.affectedStat == stat &&
				(damageType == DamageType.None || damageType == a.statChange.damageType || a.statChange.damageType == DamageType.None)
			).ToList();
			var pointAmt = statActions.Where(a => a.statChange.changeType == ChangeStatType.Point).Sum(a => a.statChange.difference);
			var percentAmt = statActions.Where(a => a.statChange.changeType == ChangeStatType.Percentage).Sum(a => a.statChange.difference);

			// Percentages are fractions of initialAmount: 100 with +0.1 percent and +5 points
			// gives 100 + 10 + 5 = 115, then capped at the stat's maximum.
			return Math.Min(StatsStaticInformation.MaxStatValue(stat), initialAmount + initialAmount * percentAmt + pointAmt);
		}
	}
}
