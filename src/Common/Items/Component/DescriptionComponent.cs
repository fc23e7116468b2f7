/*
 * Holds two text fields for an item: a description and a how-to-get text.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class DescriptionComponent : ItemComponent
	{
		public string description;
		public string howToGet;

		[Preserve]
		public DescriptionComponent()
		{
		}
	}
}
