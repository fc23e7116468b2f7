/*
 * Base unit data of level, name and category, which the hero and mob info components extend.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class UnitInfoComponent : ItemComponent
	{
		public int level;
		public string name;
		public MobCategory category;

		[Preserve]
		public UnitInfoComponent()
		{
			
		}
	}
}
