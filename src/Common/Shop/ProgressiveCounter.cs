/*
 * Abstract base for counters that subclasses reset through Clear.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Shop
{
    [RegisteredComponent]
    public abstract class ProgressiveCounter
    {
        [Preserve]
        public ProgressiveCounter()
        {
        }

        public abstract void Clear();
    }
}
