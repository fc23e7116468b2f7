/*
 * Holds a minimum and a maximum level and exposes them through explicit IRangeComponent Min and
 * Max properties that read and write those fields.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class LevelRangeComponent : ItemComponent, IRangeComponent
	{
		public int minLevel;
		public int maxLevel;

		[Preserve]
		public LevelRangeComponent()
		{
		}

		int IRangeComponent.Max { get => maxLevel; set => maxLevel = value; }
		int IRangeComponent.Min { get => minLevel; set => minLevel = value; }
	}
}
