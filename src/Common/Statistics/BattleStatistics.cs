/*
 * Keeps separate win, loss and leave counters for fights with mobs and for PvP fights, both
 * created at construction.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Statistics
{
	public class BattleStatistics
	{
		public BattleSubStatistics mobsFighStatistics;
		public BattleSubStatistics pvpFightStatistics;
		[Preserve]
		public BattleStatistics()
		{
			mobsFighStatistics = new BattleSubStatistics();
			pvpFightStatistics = new BattleSubStatistics();
		}
	}
}
