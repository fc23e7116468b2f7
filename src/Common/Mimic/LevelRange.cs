/*
 * Level band given by a lower and an upper bound.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Mimic
{
	public class LevelRange
	{
		public int maxLvl;
		public int minLvl;
		[Preserve]
		public LevelRange(int minLvl, int maxLvl)
		{
			this.minLvl = minLvl;
			this.maxLvl = maxLvl;
		}

		/// <summary>
		/// Both ends count: with minLvl 5 and maxLvl 10, levels 5 and 10 pass, while 4 and 11 fail.
		/// </summary>
		public bool IsInRange(int lvl)
		{
			return lvl >= minLvl && lvl <= maxLvl;
		}
	}
}
