/*
 * Pairs the attacker and defender of one action as readonly references; ToString prints both
 * identifiers and tolerates either side being null.
 */
using GarriNix.FightSystem.Fightables;

namespace GarriNix.FightSystem.Actions
{
	public class ActionContext
	{
		public readonly IFightable attacker;
		public readonly IFightable defender;

		public ActionContext(IFightable attacker, IFightable defender)
		{
			this.attacker = attacker;
			this.defender = defender;
		}

		public override string ToString()
		{
			return string.Format("attacker {0} defender {1}", attacker?.GetIdentifier(), defender?.GetIdentifier());
		}
	}
}
