/*
 * A discount: id, amount, the elements it covers, start and end dates, and periods for restart and
 * extension.
 */
using System.Collections.Generic;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Items;
using System;
using GarriNix.Attributes;

namespace GarriNix.Common.Inventory
{
    public class DiscountData
    {
        public string DiscountId;
        public int DiscountAmount;
        /// <summary>
        /// Not initialized, so it stays null until it is assigned.
        /// </summary>
        public List<DiscountElement> Elements;
        public DateTime StartDate;
        public DateTime EndDate;
        public int PeriodOfRestart;
        public int PeriodOfExtend;

        [Preserve]
        public DiscountData()
        {
        }
    }
}
