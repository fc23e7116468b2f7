/*
 * Groups starting values for a new player: starter items, initial currency, initial experience and
 * stats for each race.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Money;
using GarriNix.Common.Stats;

namespace GarriNix.Common.Player
{
	public class PlayerSettingsConfig
	{
		public List<ItemCount> defaultStarterPack;
		public List<CurrencyContainer> initialCurrency;
		public int initialExperience;
		public Dictionary<RaceOfHero, BasicStats> raceStats = new Dictionary<RaceOfHero, BasicStats>();

		[Preserve]
		public PlayerSettingsConfig()
		{
			// Only the starter pack and race stats get empty collections; initialCurrency stays
			// null until assigned.
			this.defaultStarterPack = new List<ItemCount>();
		}
	}
}
