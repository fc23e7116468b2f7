/*
 * Abstract base for look components such as hero and mob looks.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
    public abstract class LookComponent : ItemComponent
    {
        [Preserve]
        protected LookComponent() { }
    }
}
