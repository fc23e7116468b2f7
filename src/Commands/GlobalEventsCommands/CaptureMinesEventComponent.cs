/*
 * Global event component whose delay before the next event is a random number of minutes drawn
 * from a configured range.
 */
using System;

using GarriNix.Attributes;

namespace GarriNix.Commands.GlobalEventsCommands
{
    [RegisteredComponent]
    public class CaptureMinesEventComponent : GlobalEventComponent
    {
        public int minTimeBetweenEventsInMinutes;
        public int maxTimeBetweenEventsInMinutes;

        [Preserve]
        public CaptureMinesEventComponent() { }

        public override int GetMinutesBeforeNextTimeEvent()
        {
            var random = new Random((int) DateTime.Now.Ticks);
            // Next excludes the upper bound, so 5 and 10 yield 5 through 9; equal bounds return
            // that value, and a minimum above the maximum throws.
            return random.Next(minTimeBetweenEventsInMinutes, maxTimeBetweenEventsInMinutes);
        }
    }
}
