/*
 * Registration choices for a new hero: race, gender, player name and faction, all left at their
 * defaults.
 */
using GarriNix.Attributes;

using GarriNix.Common.Factions;
using GarriNix.Common.Player;

namespace GarriNix.Common.Registration
{
	public class NewHero
	{
		public RaceOfHero raceId;
		public Gender gender;
		public string playerName;
		public FactionOfHero faction;

		[Preserve]
		public NewHero()
		{
		}
	}
}
