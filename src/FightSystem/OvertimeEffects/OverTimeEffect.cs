/*
 * Base data for a timed fight effect that carries fight actions. Elapsed becomes true once
 * durationInSeconds has passed since useDate, and is never true for endless effects.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.FightSystem.Actions;

namespace GarriNix.FightSystem.OvertimeEffects
{
	public class OverTimeEffect
	{
		public string identificator;
		public string description;
		public string spriteIdentificator;
		public double useChance;
		public OverTimeEffectType type;
		public bool endless;
		public double durationInSeconds;
		public DateTime useDate;
		public List<FightActionBase> fightActions;
		[Preserve]
		public OverTimeEffect(){}

		public bool Elapsed()
		{
			return !endless && useDate.AddSeconds(durationInSeconds) <= DateTime.UtcNow;
		}
	}
}
