/*
 * Holds a single integer maximum amount with no logic of its own.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class MaxAmountInInventoryComponent : ItemComponent
	{
		public int maxAmount;

		[Preserve]
		public MaxAmountInInventoryComponent()
		{
		}
	}
}
