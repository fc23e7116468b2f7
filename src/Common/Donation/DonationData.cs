/*
 * Keeps a list of donations, converts each one's time to UTC when it is added, and sums their
 * prices.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;

namespace GarriNix.Common.Donation
{
    public class DonationData
    {
        public List<DonationInfo> donations;

        [Preserve]
        public DonationData()
        {
            donations = new List<DonationInfo>();
        }

        public bool AddDonation(DonationInfo newDonat)
        {
            if (newDonat == null)
                return false;

            // A time of Utc kind stays as it is; Local or Unspecified is treated as local time and
            // converted.
            newDonat.Time = newDonat.Time.ToUniversalTime();
            donations.Add(newDonat);
            return true;
        }

        public decimal GetDonationSum()
        {
            return donations.Select(a => a.Price).Sum();
        }
    }
}
