/*
 * A LookComponent holding a hero race, a gender and an integer avatar variant, with no logic.
 */
using GarriNix.Attributes;
using GarriNix.Common.Player;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class HeroLookComponent : LookComponent
    {
        public RaceOfHero race;
        public Gender gender;
        public int avatarVariant;

        [Preserve]
        public HeroLookComponent()
        {
        }
	}
}
