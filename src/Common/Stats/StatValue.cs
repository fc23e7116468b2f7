/*
 * Holds a stat's initial value together with per-item modifications, keyed by the item that grants
 * each one.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common;
using GarriNix.Common.Items;

namespace GarriNix.Common.Stats
{
	public class StatValue
	{
		private Dictionary<Item, ModificationValues> _modifications;
		public double initialValue;

		[Preserve]
		[JsonConstructor]
		public StatValue()
		{
			_modifications = new Dictionary<Item, ModificationValues>();
		}

		public StatValue(double initialValue)
		{
			this.initialValue = initialValue;
			_modifications = new Dictionary<Item, ModificationValues>();
		}

		public Dictionary<Item, ModificationValues> GetModifications()
		{
			// Returns the live dictionary, so changes the caller makes affect this stat.
			return _modifications;
		}

		public void SetModifications(Dictionary<Item, ModificationValues> additionalValues)
		{
			// Replaces the dictionary by reference. StatsHelper passes a newly built dictionary
			// for each stat.
			_modifications = additionalValues;
		}
	}
}
