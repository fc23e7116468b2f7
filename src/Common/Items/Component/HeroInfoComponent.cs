/*
 * A UnitInfoComponent subtype that adds nothing to the inherited level, name and category.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class HeroInfoComponent : UnitInfoComponent
	{
		[Preserve]
		public HeroInfoComponent()
		{
		}
	}
}
