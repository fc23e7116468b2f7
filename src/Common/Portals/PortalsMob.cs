/*
 * Pairs a generated unit group with its role in a portal. The type starts as None, and ToString
 * shows only the type.
 */
using GarriNix.Attributes;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Common.Mobs.Generation.Parameters;


namespace GarriNix.Common.Portals
{
	public class PortalsMob
	{
		public RandomUnitGroup unitGroup;
		public MobTypeInPortal mobTypeInPortal;

		[Preserve]
		public PortalsMob()
		{
			mobTypeInPortal = MobTypeInPortal.None;
		}

		public override string ToString()
		{
			return $"portal type:{mobTypeInPortal}";
		}
	}
}
