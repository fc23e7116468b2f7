/*
 * Abstract base command for global events; each subclass decides how many minutes pass before its
 * next event.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.GlobalEventsCommands
{
    [RegisteredComponent]
    public abstract class GlobalEventComponent : Command
    {   
        [Preserve]
        public GlobalEventComponent() { }
        
        public abstract int GetMinutesBeforeNextTimeEvent();
    }
}
