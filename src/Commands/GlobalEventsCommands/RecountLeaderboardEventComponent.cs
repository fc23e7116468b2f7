/*
 * Global event component with a fixed delay: GetMinutesBeforeNextTimeEvent returns the configured
 * timeBetweenEventsInMinutes as it stands, with no randomness or adjustment.
 */
using GarriNix.Attributes;

namespace GarriNix.Commands.GlobalEventsCommands
{
    [RegisteredComponent]
    public class RecountLeaderboardEventComponent : GlobalEventComponent
    {
        public int timeBetweenEventsInMinutes;

        [Preserve]
        public RecountLeaderboardEventComponent()
        {
        }

        public override int GetMinutesBeforeNextTimeEvent()
        {
            return timeBetweenEventsInMinutes;
        }
    }
}
