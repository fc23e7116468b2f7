/*
 * Holds a fight counter that the constructor sets to zero; the component has no logic to change
 * it.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class NumberOfFightsComponent : ItemComponent
    {
        public int numberOfFights;

        [Preserve]
        public NumberOfFightsComponent()
        {
            numberOfFights = 0;
        }
    }
}
