/*
 * Holds one RaceOfHero value for an item, with no logic of its own.
 */
using GarriNix.Attributes;
using GarriNix.Common.Player;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class RaceComponent : ItemComponent
    {
        public RaceOfHero race;

        [Preserve]
        public RaceComponent()
        {
        }

    }
}
