/*
 * Config shape for stat generation. Each basic stat entry lists the stats derived from it. Each
 * derived entry holds a base value and a multiplier per unit role, which
 * FightStatsGenerationProvider reads.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Stats.StatsGeneration
{
	public class UnitStatsConfig
	{
		public List<BasicStatInfo> basicStatsInfo;

		[Preserve]
		public UnitStatsConfig()
		{
			basicStatsInfo = new List<BasicStatInfo>();
		}
	}

	public class BasicStatInfo : StatInfo
	{
		public List<DependendStatInfo> dependendStats;

		[Preserve]
		public BasicStatInfo() : base()
		{
			dependendStats = new List<DependendStatInfo>();
		}
	}

	public class DependendStatInfo : StatInfo
	{
		/// <summary>
		/// FightStatsGenerationProvider treats a role with no entry here as a multiplier of 0 and
		/// logs an error.
		/// </summary>
		public Dictionary<UnitRole, double> dependencyMultipliers;

		[Preserve]
		public DependendStatInfo()
		{
			dependencyMultipliers = new Dictionary<UnitRole, double>();
		}
	}

	public abstract class StatInfo
	{
		public double initialValue;
		public double maxValue;
		public double minValue;
		public StatCategory category;

		[Preserve]
		protected StatInfo()
		{
		}
	}
}
