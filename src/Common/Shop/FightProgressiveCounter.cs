/*
 * Abstract ProgressiveCounter subtype for fights that adds only a constructor.
 */
using GarriNix.Attributes;
using GarriNix.Common.Hash;

namespace GarriNix.Common.Shop
{
    [RegisteredComponent]
    public abstract class FightProgressiveCounter : ProgressiveCounter
    {
        [Preserve] public FightProgressiveCounter()
        {
        }
    }
}
