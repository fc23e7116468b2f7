/*
 * Holds a single reward key string with no logic.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class RewardComponent : ItemComponent
	{
		public string rewardId;

		[Preserve]
		public RewardComponent()
		{
		}
	}
}
