/*
 * Parameters for generating a character unit, with a loose match test.
 */
using GarriNix.Common.Player;
using GarriNix.Attributes;

namespace GarriNix.Common.Mobs.Generation.Parameters
{
    [RegisteredComponent]
    public class CharacterGenerationParameters : UnitGenerationParameters
    {
        public Gender gender;
        public RaceOfHero race;
        public string name;
        public int difficulty;
        public MobCategory category;

        /// <summary>
        /// Only race and gender are compared, and None on either side acts as a wildcard: a set
        /// race matches None, but two different set races do not match. Name, difficulty and
        /// category are ignored, and any other subtype never matches.
        /// </summary>
        public override bool IsIdentical(UnitGenerationParameters parameters)
        {
            if (parameters is CharacterGenerationParameters a)
            {
                if (a.race != race && a.race != RaceOfHero.None && race != RaceOfHero.None)
                {
                    return false;
                }

                if (a.gender != gender && a.gender != Gender.None && gender != Gender.None)
                {
                    return false;
                }

                return true;
            }

            return false;
        }
    }
}
