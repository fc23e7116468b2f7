/*
 * Holds mob settings: MobConfig creates its fight-requirements object in its constructor, and
 * MobRequirementsConfig adds a look type to the unit requirements it inherits.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs
{
	public class MobConfig
	{
		[System.Obsolete]
		public UnitsRequirementsForFightConfig unitsRequirementsForFight;

		[Preserve]
		public MobConfig()
		{
			unitsRequirementsForFight = new UnitsRequirementsForFightConfig();
		}
	}

	[RegisteredComponent]
	public class MobRequirementsConfig : UnitRequirementsConfig
	{
		public MobLookType look;

		[Preserve]
		protected MobRequirementsConfig()
		{

		}
	}
}
