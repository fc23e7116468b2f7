/*
 * Groups fight actions under a hit number, a hit type and an every-hit flag.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.FightSystem.Actions
{
	public class HitFightActionContainer
	{
		public int hitNumber;
		public bool useOnEveryHit;
		public HitType type;
		public List<FightActionBase> fightActions;

		[Preserve]
		public HitFightActionContainer()
		{
		}
	}
}
