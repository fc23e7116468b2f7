/*
 * Pairs a buff key with an integer use duration, as plain data with no behaviour.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Shop;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class BuffDataComponent : ItemComponent
    {
        public string buffId;
        public int useDuration;

        [Preserve]
        public BuffDataComponent()
        {
        }
    }
}
