/*
 * A concrete StateComponent that adds no fields beyond the inherited serverId.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
    public class FreeStateComponent : StateComponent
    {
        [Preserve]
        public FreeStateComponent() { }
    }
}
