using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.Common.Stats
{
	public class BasicStats : StatsController
	{
		[Preserve]
		public BasicStats() : base()
		{
			Stats = new List<Stat>(StatsStaticInformation.basicCategories.Count);
		}

		/// <summary>
		/// Input that is null, has the wrong count or holds a non-basic category is rejected
		/// silently and Stats stays empty.
		/// </summary>
		public BasicStats(ICollection<Stat> newStats)
		{
			Stats = new List<Stat>();
			if (newStats == null)
				return;
			if (newStats.Count != StatsStaticInformation.basicCategories.Count)
				return;
			if (newStats.Any(st => !StatsStaticInformation.basicCategories.Contains(st.statCategory)))
				return;

			Stats = new List<Stat>(newStats.Count);
			foreach (var baseStat in newStats)
			{
				Stats.Add(baseStat);
			}
		}

		/// <summary>
		/// Adds to the list without clearing it, so it must run only on an empty list or categories
		/// will repeat.
		/// </summary>
		public void AddDefault()
		{
			foreach (var cat in StatsStaticInformation.basicCategories)
			{
				Stats.Add(new Stat(cat, 0));
			}
		}
	}
}
