/*
 * Stores a use rate in seconds and a DateTime of use, as plain data with no logic.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class CooldownComponent : ItemComponent
    {
        public double useRateInSeconds;
        public DateTime useDate;

        [Preserve]
        public CooldownComponent()
        {
        }
    }
}
