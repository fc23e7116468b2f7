/*
 * Describes one hero by name, avatar id and race, and flags whether it was the last one played.
 */
using GarriNix.Attributes;
using GarriNix.Common.Player;

namespace GarriNix.Common.Facebook
{
    public class Hero
    {
        public string Name { get; set; }
        public int AvatarId { get; set; }
        public bool LastOnePlayed { get; set; }
        public RaceOfHero Race { get; set; }

        [Preserve]
        public Hero() { }
    }
}
