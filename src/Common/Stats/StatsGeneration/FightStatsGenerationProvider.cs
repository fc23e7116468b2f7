/*
 * Turns a unit's basic stats into fight stats using the unit stats config from the game config.
 * For each category, the config is first searched for a dependent-stat entry. If one is found, the
 * value is its initial value plus the linked basic stat times a per-role multiplier; otherwise the
 * basic stat's own value is used. Missing stats or multipliers are logged and count as 0 instead
 * of throwing.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;
using System.Linq;

namespace GarriNix.Common.Stats.StatsGeneration
{
	public class FightStatsGenerationProvider
	{
		private readonly IGameConfigResolver _configResolver;
		private readonly ILogger _logger;

		public FightStatsGenerationProvider(IGameConfigResolver configResolver, ILogger logger)
		{
			_configResolver = configResolver;
			_logger = logger;
		}

		public FightStats GenerateFightStats(BasicStats stats, UnitRole role)
		{
			var fightStats = new FightStats();

			// Every stat that FightStats creates is filled, basic ones included.
			foreach (var stat in fightStats.Stats)
			{
				stat.value.initialValue = GenerateStatValue(stat.statCategory, stats, role);
			}

			// Runs after the loop so that Health starts at the computed maximum and Mana starts
			// empty, overriding the values generated for them.
			fightStats.GetStat(StatCategory.Health).value.initialValue = fightStats.GetStat(StatCategory.HealthMax)
				.value.initialValue;
			fightStats.GetStat(StatCategory.Mana).value.initialValue = 0;

			return fightStats;
		}

		public double GenerateStatValue(StatCategory category, BasicStats basicStats, UnitRole role)
		{
			
			UnitStatsConfig config = _configResolver.GameConfig.botConfig.unitStatsConfig;

			//some stats are generated based on some other stats + multiplier of basic stat
			var dependentStatContainer = GetDependentStat(config.basicStatsInfo, category);
			// Not a dependent stat, so the value comes straight from the basic stat.
			if (dependentStatContainer == null)
			{
				var basicStat = basicStats.GetStat(category);
				if (basicStat == null)
				{
					_logger.LogError(GetType(), $"stat {category} not found in basic stats");
					return 0;
				}

				return basicStats.GetStat(category).GetValue();
			}
			
			var stat = basicStats.GetStat(dependentStatContainer.basicStat);
			if (stat == null)
			{
				_logger.LogError(GetType(), $"stat {category} not found in basic stats");
				return 0;
			}
			// For example, with an initial value of 50, a basic stat of 10 and a multiplier of 12
			// for the role, the result is 50 + 10 * 12 = 170. A missing multiplier reduces the
			// result to the initial value.
			return dependentStatContainer.dependentStat.initialValue + (stat.GetValue() * RoleMultiplier(dependentStatContainer.dependentStat, role));
		}

		double RoleMultiplier(DependendStatInfo dependendStatInfo, UnitRole role)
		{
			if (!dependendStatInfo.dependencyMultipliers.TryGetValue(role, out double multiplier))
			{
				_logger.LogError(GetType(), $"dependency multiplier not found for role {role}");
				return 0;
			}
			return multiplier;
		}

		StatDependencyContainer GetDependentStat(List<BasicStatInfo> basicStatsInfos, StatCategory category)
		{
			foreach (var basicStatsInfo in basicStatsInfos)
			{
				// If a category is listed under several basic stats, the first match in config
				// order wins.
				var statInfo = basicStatsInfo.dependendStats.FirstOrDefault(a => a.category == category);
				if (statInfo != null)
				{
					return new StatDependencyContainer(statInfo, basicStatsInfo.category);
				}
			}

			return null;
		}
	}

	/// <summary>
	/// Pairs a dependent stat's config with the basic category it is derived from.
	/// </summary>
	public class StatDependencyContainer
	{
		public DependendStatInfo dependentStat;
		public StatCategory basicStat;

		[Preserve]
		public StatDependencyContainer(DependendStatInfo dependentStat, StatCategory basicStat)
		{
			this.dependentStat = dependentStat;
			this.basicStat = basicStat;
		}
	}
}
