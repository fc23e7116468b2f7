/*
 * An ordered list of combo hits plus their animator layer index.
 */
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.FightSystem.Combos
{
	public class FightCombo
	{
		public List<FightComboHit> hits;
		public int animatorLayerIndex;
		[Preserve]
		public FightCombo()
		{
		}
	}
}
