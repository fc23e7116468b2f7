/*
 * Global event component with a fixed delay: the configured timeBetweenEventsInMinutes is returned
 * unchanged as the minutes before the next event.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.GlobalEventsCommands
{
    [RegisteredComponent]
    public class RefreshChestsEventComponent : GlobalEventComponent
    {
        public int timeBetweenEventsInMinutes;

        [Preserve]
        public RefreshChestsEventComponent() { }

        public override int GetMinutesBeforeNextTimeEvent()
        {
            return timeBetweenEventsInMinutes;
        }
    }
}
