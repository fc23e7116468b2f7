/*
 * One donation record: its id, time, decimal price and currency string.
 */
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Donation
{
    public class DonationInfo
    {
        public string IdOfDonation;
        public DateTime Time;
        public decimal Price;
        public string Currency;

        [Preserve]
        public DonationInfo() { }
    }
}
