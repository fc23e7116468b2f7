/*
 * Definition of one craft stage: the required items, an optional recipe item, the duration in
 * seconds, a start price and a boost price. It answers whether an inventory and pouch meet those
 * requirements and what is missing.
 */
namespace GarriNix.Common.Items.Craft
{
    using System.Collections.Generic;
    using GarriNix.Attributes;
    using GarriNix.Common.Money;

    public class CraftStage
    {
        public List<ItemCount> requiredItems;
        public string recipeId;
        public int craftTime;
        public List<CurrencyContainer> boostPrice;
        public string spriteId;
        public List<CurrencyContainer> startCraftPrice;

        [Preserve]
        public CraftStage()
        {
        }

        /// <summary>
        /// Every check is combined with &amp;=, so the result is true only when all the item
        /// counts, the recipe and the price are satisfied.
        /// </summary>
        public bool CanStartThisStage(Inventory inventory, Pouch pouch)
        {
            bool canCraft = true;
            foreach (var itemCount in requiredItems)
            {
                var haveCount = inventory.GetCountOfItem(itemCount.item.identifier);
                canCraft &= haveCount >= itemCount.Count;
            }

            // A null recipeId skips the recipe check.
            if (recipeId != null)
                canCraft &= inventory.IsInventoryContains(recipeId);            

            // When the pouch is null, the start price is not checked at all.
            if (startCraftPrice != null && pouch != null)
                canCraft &= pouch.CheckAmount(startCraftPrice);

            return canCraft;
        }

        public bool HaveRecipe(Inventory inventory)
        {
            // A null or empty recipeId means no recipe is required.
            if (string.IsNullOrEmpty(recipeId))
                return true;

            var haveCount = inventory.GetCountOfItem(recipeId);

            return haveCount > 0;
        }

        public bool HaveMoneyForBoost(Pouch pouch)
        {
            return pouch.CheckAmount(boostPrice);
        }

        /// <summary>
        /// Lists the shortfall for each required item; e.g. needing 5 and having 2 adds an entry
        /// with count 3. Items that are fully covered are left out.
        /// </summary>
        public List<ItemCount> GetMissingResources(Inventory inventory)
        {
            var missingItems = new List<ItemCount>();

            foreach (var itemCount in requiredItems)
            {
                var haveCount = inventory.GetCountOfItem(itemCount.item.identifier);
                if (haveCount < itemCount.Count)
                    missingItems.Add(new ItemCount(itemCount.item, itemCount.Count - haveCount));
            }

            return missingItems;
        }
    }
}
