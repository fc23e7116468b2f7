/*
 * Holds a use time in seconds and a spendsWhenUsed flag, with no logic.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class UseComponent : ItemComponent
    {
        public double useTimeInSeconds;
        public bool spendsWhenUsed;

        [Preserve]
        public UseComponent()
        {
        }
	}
}
