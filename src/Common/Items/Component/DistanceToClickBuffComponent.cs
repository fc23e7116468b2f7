/*
 * Item component that lengthens a click distance by a fixed step for each stack of a buff.
 */
namespace GarriNix.Common.Items.Component
{
    using GarriNix.Attributes;

    [RegisteredComponent]
    public class DistanceToClickBuffComponent : ItemComponent
    {
        public double distanceToAdd;

        [Preserve]
        public DistanceToClickBuffComponent() { }

        /// <summary>
        /// Adds distanceToAdd once per buff; e.g. defaultDistance 2, buffAmount 3, distanceToAdd
        /// 0.5 gives 2 + 3 × 0.5 = 3.5.
        /// </summary>
        public double GetFinalDistance(int buffAmount, double defaultDistance)
        {
            return defaultDistance + buffAmount * distanceToAdd;
        }        

    }
}
