/*
 * Stores a monthly and a weekly marathon start date plus a list of login dates. The constructor
 * creates an empty login list, and both start dates default to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using GarriNix.Attributes;

namespace GarriNix.Common.Marathon
{
    public class MarathonData
    {
        [Preserve]
        public MarathonData()
        {
            loginDates = new List<DateTime>();
        }

        public DateTime monthlyMarathonStartDate { get; set; }

        public DateTime weeklyMarathonStartDate { get; set; }

        public List<DateTime> loginDates { get; set; }
    }
}
