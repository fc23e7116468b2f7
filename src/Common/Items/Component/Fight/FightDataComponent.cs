using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component.Fight
{
    /// <summary>
    /// Base of every fight component; needsToBeUsed makes it act only when its item is used.
    /// </summary>
    [RegisteredComponent]
    public abstract class FightDataComponent : ItemComponent
    {
        public bool needsToBeUsed;

        [Preserve]
        protected FightDataComponent()
        {
        }
    }
}
