/*
 * A UnitInfoComponent that adds a unique-mob flag, two unique keys, and short and full
 * descriptions.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class MobInfoComponent : UnitInfoComponent
	{
		public bool uniqueMob;
		public string uniqueMobId;
		public string uniqueId;
		public string shortDescription;
		public string fullDescription;

		[Preserve]
		public MobInfoComponent()
		{
		}
	}
}
