/*
 * Over-time effect that repeats: it is ready again once repeateRateInSeconds has passed since
 * lastRepeatDate, in UTC.
 */
using System;

namespace GarriNix.FightSystem.OvertimeEffects
{
	public class ActiveOverTimeEffect : OverTimeEffect
	{
		public double repeateRateInSeconds;
		public DateTime lastRepeatDate;

		public bool ReadyToRepeat() { return lastRepeatDate.AddSeconds(repeateRateInSeconds) <= DateTime.UtcNow; }
	}
}
