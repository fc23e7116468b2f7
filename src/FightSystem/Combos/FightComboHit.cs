/*
 * One combo hit: its animation identifier, hit and end times (both 0.5 s by default) and hit type.
 */
namespace GarriNix.FightSystem.Combos
{
	public class FightComboHit
	{
		public string animationIdentifier;
		public double hitTimingInSeconds = 0.5;
		public double hitEndInSeconds = 0.5;
		public FightComboHitType type;
	}
}
