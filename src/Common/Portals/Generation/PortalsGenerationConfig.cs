/*
 * Configuration for generating portal mobs. For each mastering level, a portal group gives a
 * minimum and maximum number of regular groups and a list of groups to choose from. Both
 * constructors start their lists empty.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Mobs.Generation;

namespace GarriNix.Common.Portals.Generation
{
	public class PortalsGenerationConfig
	{
		public List<PortalUnitGroup> portalGroups;

		[Preserve]
		public PortalsGenerationConfig()
		{
			portalGroups = new List<PortalUnitGroup>();
		}
	}

	public class PortalUnitGroup
	{
		public MasteringLevel masteringLevel;
		public int minRegularGroupAmount;
		public int maxRegularGroupAmount;
		public List<RandomPortalGroupGenerationInfo> availiableGroups;

		[Preserve]
		public PortalUnitGroup()
		{
			availiableGroups = new List<RandomPortalGroupGenerationInfo>();
		}
	}
}
