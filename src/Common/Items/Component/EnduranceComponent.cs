/*
 * Holds a single integer maximum battle amount with no logic of its own.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class EnduranceComponent : ItemComponent
	{
		public int maxBattleAmount;

		[Preserve]
		public EnduranceComponent()
		{
		}
	}
}
