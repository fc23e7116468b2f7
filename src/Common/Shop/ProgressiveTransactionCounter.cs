/*
 * Counts, per item id, how many times a progressive purchase has been made; DoProgress adds to one
 * entry per id, HowManyTimes reads it back and gives 0 for unseen items, and Clear empties the
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;

namespace GarriNix.Common.Shop
{
    [RegisteredComponent]
    public class ProgressiveTransactionCounter : FightProgressiveCounter
    {
        [Preserve]
        public ProgressiveTransactionCounter()
        {
            items = new List<ProgressionTransactionItem>();
        }

        public override void Clear()
        {
            items.Clear();
        }

        public List<ProgressionTransactionItem> items;

        /// <summary>
        /// Entries are matched by ordinal string equality of itemId against the item's identifier.
        /// </summary>
        public class ProgressionTransactionItem
        {
            [Preserve]
            public ProgressionTransactionItem()
            {
            }

            public string itemId;
            public int times;
        }

        /// <summary>
        /// Example: DoProgress(item) twice and then DoProgress(item, 3) leave a single entry with
        /// times 5.
        /// </summary>
        public void DoProgress(Item progressItem, int times = 1)
        {
            var exist = items.FirstOrDefault(a => a.itemId == progressItem.identifier);
            if (exist != null)
                exist.times += times;
            else
                items.Add(new ProgressionTransactionItem
                {
                    itemId = progressItem.identifier,
                    times = times
                });
        }

        public int HowManyTimes(Item item)
        {
            var defVal = 0;

            var exist = items.FirstOrDefault(a => a.itemId == item.identifier);
            if (exist != null)
                defVal = exist.times;

            return defVal;
        }
    }
}
