/*
 * Holds the MimicChances list, which starts empty so it can be filled directly.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Mimic
{
	public class MimicConfig
	{
		public List<MimicChances> mimicChances;
		[Preserve]
		public MimicConfig()
		{
			mimicChances = new List<MimicChances>();
		}
	}
}
