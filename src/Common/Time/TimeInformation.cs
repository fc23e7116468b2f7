/*
 * Holds a last and a next time; both stay the default DateTime until set.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Time
{
    public class TImeInformation
    {
        public DateTime lastTime;
        public DateTime nextTime;

        [Preserve]
        public TImeInformation() { }
    }
}
