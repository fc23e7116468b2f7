/*
 * Holds two per-faction tables: an integer percentage for each FactionOfHero, and for each faction
 * a map of RaceOfHero to a double percentage.
 */
using System.Collections.Generic;

using GarriNix.Common.Player;
using GarriNix.Attributes;

namespace GarriNix.Common.Factions
{
	public class FactionBalance
	{
		public Dictionary<FactionOfHero, int> percentageInFactions;
		public Dictionary<FactionOfHero, Dictionary<RaceOfHero, double>> percentageInRaces;

		[Preserve]
		public FactionBalance()
		{
			// Both maps start empty, not null, so entries can be added at once.
			percentageInFactions = new Dictionary<FactionOfHero, int>();
			percentageInRaces = new Dictionary<FactionOfHero, Dictionary<RaceOfHero, double>>();
		}
	}
}
