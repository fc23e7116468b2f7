/*
 * Global event component with a fixed delay: the configured timeBetweenEventsInMinutes is returned
 * unchanged as the minutes before the next event.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.GlobalEventsCommands
{
    [RegisteredComponent]
    public class MineRewardsEventComponent : GlobalEventComponent
    {
        public int timeBetweenEventsInMinutes;

        [Preserve]
        public MineRewardsEventComponent() { }

        public override int GetMinutesBeforeNextTimeEvent()
        {
            return timeBetweenEventsInMinutes;
        }
    }
}
