/*
 * Abstract base for state components that gives each one a serverId string.
 */
using GarriNix.Attributes;

namespace GarriNix.Common.Items.Component
{
	[RegisteredComponent]
	public abstract class StateComponent : ItemComponent
    {
        public string serverId;

        [Preserve]
        protected StateComponent()
        {
        }
    }
}
