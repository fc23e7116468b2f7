/*
 * Holds one free-text label string for an item.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class LabelComponent : ItemComponent
	{
		public string label;

		[Preserve]
		public LabelComponent()
		{
		}
	}
}
