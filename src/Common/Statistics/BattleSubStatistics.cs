/*
 * Counts the outcomes of one fight category and scores them with a static coefficient that every
 * instance shares.
 */
using System;

using GarriNix.Attributes;
using GarriNix.FightSystem;

namespace GarriNix.Common.Statistics
{
	public class BattleSubStatistics
	{
		public static double globalCoeff = 0;
		public uint winCount = 0;
		public uint looseCount = 0;
		public uint leaveCount = 0;
		[Preserve]
		public BattleSubStatistics()
		{
		}

		/// <summary>
		/// Each win adds globalCoeff+1 and each loss or leave adds globalCoeff-1. With globalCoeff
		/// 0, 5 wins and 3 losses score 2.
		/// </summary>
		public double CoefficientOfWining()
		{
			return winCount * (globalCoeff + 1) + (looseCount + leaveCount) * (globalCoeff - 1);
		}

		public int TotalFightsAmount() { return (int)(winCount + looseCount + leaveCount); }

		public void UpdateBattleStatistics(ResultOfFight resultOfFight)
		{
			switch (resultOfFight)
			{
				// None and LeftWithoutStart change no counter, and values outside the enum throw.
				case ResultOfFight.None:
					break;
				case ResultOfFight.Won:
					winCount++;
					break;
				case ResultOfFight.Lost:
					looseCount++;
					break;
				case ResultOfFight.Left:
					leaveCount++;
					break;
				case ResultOfFight.LeftWithoutStart:
					break;
				default:
					throw new ArgumentOutOfRangeException("resultOfFight", resultOfFight, null);
			}
		}
	}
}
