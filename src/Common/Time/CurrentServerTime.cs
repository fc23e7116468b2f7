/*
 * Carries the server's UTC time, taken from DateTime.UtcNow when the object is constructed.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Time
{
    public class CurrentServerTime
    {
        public DateTime timeOnServerUTC;

        [Preserve]
        public CurrentServerTime()
        {
            timeOnServerUTC = DateTime.UtcNow;
        }
    }
}
