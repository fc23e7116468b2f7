/*
 * Adds no members, and the repeat gathering skips it because it is not an ActiveOverTimeEffect.
 */
namespace GarriNix.FightSystem.OvertimeEffects
{
	public class PassiveOvertimeEffect : OverTimeEffect
	{
	}
}
