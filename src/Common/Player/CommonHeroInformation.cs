/*
 * Holds a hero's name, look component and basic stats as public fields; the parameterless
 * constructor leaves all three null, while the other constructor sets them from its arguments.
 */
using GarriNix.Attributes;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Stats;

namespace GarriNix.Common.Player
{
    public class CommonHeroInformation
    {
        [Preserve]
        public CommonHeroInformation()
        {
        }

        public CommonHeroInformation(string name, HeroLookComponent heroLookComponent,
            BasicStats basicStats)
        {
            this.name = name;
            this.heroLookComponent = heroLookComponent;
            this.basicStats = basicStats;
        }

        public string name;
        public HeroLookComponent heroLookComponent;
        public BasicStats basicStats;
    }
}
