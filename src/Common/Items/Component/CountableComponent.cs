/*
 * Holds an item's count, which starts at 1 for a newly created component.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
    [RegisteredComponent]
    public class CountableComponent : ItemComponent
    {
        public int count = 1;

        [Preserve]
        public CountableComponent()
        {
            
        }
    }
}
