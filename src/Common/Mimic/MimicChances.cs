/*
 * Pairs a LevelRange with the chance value for levels in that band.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mimic
{
	public class MimicChances
	{
		public double chance;
		public LevelRange levelRange;
		[Preserve]
		public MimicChances(LevelRange levelRange, double chance)
		{
			this.levelRange = levelRange;
			this.chance = chance;
		}
	}
}
