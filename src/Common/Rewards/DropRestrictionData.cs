/*
 * Tracks, for one reward id, how many of each item have already dropped, so MaxAmountAllowedToDrop
 * can compare that tally with a reward element's limit. AddCount and AddItemCount add into one
 * entry per item id, and GetDropCount reads it back, giving 0 for unseen ids.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;

namespace GarriNix.Common.Rewards
{
    public class DropRestrictionData
    {
        public string rewardId;
        public List<ItemDropCount> itemDropCounts;

        [Preserve]
        public DropRestrictionData()
        {
            this.itemDropCounts = new List<ItemDropCount>();
        }

        public DropRestrictionData(RewardData reward, ItemCount itemCount)
        {
            this.itemDropCounts = new List<ItemDropCount>();
            this.rewardId = reward.rewardId;
            AddCount(itemCount);
        }

        /// <summary>
        /// A maxDropCount of zero or less means no limit and returns int.MaxValue; otherwise, for
        /// example, limit 5 with 3 dropped allows 2, and the result goes below zero once drops
        /// exceed the limit.
        /// </summary>
        public int MaxAmountAllowedToDrop(RewardElement rewardElement, string itemId)
        {
            return rewardElement.maxDropCount <= 0 ? int.MaxValue : rewardElement.maxDropCount - GetDropCount(itemId);
        }

        public void AddCount(ItemCount itemCount)
        {
            AddItemCount(itemCount.item.identifier, itemCount.Count);
        }

        public void AddItemCount(string itemId, int count)
        {
            ItemDropCount itemDropCount =
                this.itemDropCounts.FirstOrDefault(a => a.itemId.Equals(itemId));
            if (itemDropCount == null)
                this.itemDropCounts.Add(new ItemDropCount(itemId, count));
            else
                itemDropCount.dropCount += count;
        }

        public int GetDropCount(string itemId)
        {
            ItemDropCount itemDropCount =
                this.itemDropCounts.FirstOrDefault(a => a.itemId.Equals(itemId));
            return itemDropCount == null ? 0 : itemDropCount.dropCount;
        }
    }
}
