using GarriNix.Attributes;
using GarriNix.Common.Items.Equip;

namespace GarriNix.Common.Items.Component
{
	/// <summary>
	/// Race that the item belongs to.
	/// </summary>
	[RegisteredComponent]
    public class RaceComponent : ItemComponent
    {
        public Race race;

        [Preserve]
        public RaceComponent()
        {
        }

    }
}
