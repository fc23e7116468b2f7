/*
 * Turns per-faction win totals into each faction's share of all positive wins.
 */
using System.Collections.Generic;

using GarriNix.Common.Player;

namespace GarriNix.Common.Factions
{
	public static class FactionStaticInformation
	{
		public static Dictionary<FactionOfHero, double> FormCoeffsForFactions(Dictionary<FactionOfHero, double> winsByFaction)
		{
			Dictionary<FactionOfHero, double> result = new Dictionary<FactionOfHero, double>();
			double allWinsAmount = 0;
			// Only positive values of factions other than None go into the total.
			foreach (KeyValuePair<FactionOfHero, double> factionWins in winsByFaction)
				if (factionWins.Key != FactionOfHero.None)
					if (factionWins.Value > 0)
						allWinsAmount += factionWins.Value;

			// With no positive wins an empty map is returned, which also avoids dividing by zero.
			if (allWinsAmount <= 0)
				return result;

			// Every input key gets an entry, and negative values map to 0. Example: A 3, B 1, C -2
			// gives a total of 4, so A 0.75, B 0.25 and C 0.
			foreach (KeyValuePair<FactionOfHero, double> factionWins in winsByFaction)
				if (factionWins.Value < 0)
					result.Add(factionWins.Key, 0);
				else
					result.Add(factionWins.Key, factionWins.Value / allWinsAmount);
			return result;
		}
	}
}
