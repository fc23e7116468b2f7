/*
 * Holds a place key and a DateTime for an item, with no behaviour of its own.
 */
using System;
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public class EquipInfoComponent : ItemComponent
	{
		public string placeId;
		public DateTime time;

		[Preserve]
		public EquipInfoComponent()
		{
		}
	}
}
