/*
 * Names a team and holds its fighters; GetPlayer looks up a member by identifier.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Fightables
{
	public class FightTeam
	{
		public string identificator;
		public List<IFightable> fightables;

		[Preserve]
		public FightTeam()
		{
			fightables = new List<IFightable>();
		}

		/// <summary>
		/// Returns the first fighter whose GetIdentifier equals id, or null if none matches.
		/// </summary>
		public IFightable GetPlayer(string id)
		{
			return fightables.FirstOrDefault(fightable => fightable.GetIdentifier().Equals(id));
		}
	}
}
