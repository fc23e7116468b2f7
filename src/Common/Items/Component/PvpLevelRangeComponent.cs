/*
 * Same shape as LevelRangeComponent: a minimum and maximum level exposed through explicit
 * IRangeComponent Min and Max properties.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class PvpLevelRangeComponent : ItemComponent, IRangeComponent
	{
		public int minLevel;
		public int maxLevel;

		[Preserve]
		public PvpLevelRangeComponent()
		{
		}

		int IRangeComponent.Max { get => maxLevel; set => maxLevel = value; }
		int IRangeComponent.Min { get => minLevel; set => minLevel = value; }
	}
}
