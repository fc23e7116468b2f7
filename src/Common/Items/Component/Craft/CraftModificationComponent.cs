/*
 * Holds ranges for modifications and rolls them into a CraftedModificationComponent when an item
 * is crafted. Generate picks one amount per range and stamps the base item id and the UTC time;
 * the crafted component later turns those amounts into stat changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items.Craft;

namespace GarriNix.Common.Items.Component.Craft
{
    /// <summary>
    /// The modifications an item made by crafting may get; each is rolled between its min and max
    /// amount.
    /// </summary>
    [RegisteredComponent]
    public class CraftModificationComponent : ItemComponent
    {
        /// <summary>
        /// A single unseeded generator is shared by every instance.
        /// </summary>
        private static readonly Random _random = new Random();

        public List<ModificationInfo> modifications;

        [Preserve]
        public CraftModificationComponent()
        {
            modifications = new List<ModificationInfo>();
        }

        /// <summary>
        /// Each amount is min + NextDouble × (max - min), with NextDouble in [0, 1). For example,
        /// min 2, max 6 and a draw of 0.25 give 3. The order of the modifications is kept.
        /// </summary>
        public ItemComponent Generate(string baseItemId)
        {
            return new CraftedModificationComponent
            {
                baseItemId = baseItemId,
                craftDate = DateTime.UtcNow,
                modifications = modifications
                    .Select(a => new CraftedModificationInfo(a.modificationId, a.minAmount + _random.NextDouble() * (a.maxAmount - a.minAmount)))
                    .ToList()
            };
        }
    }
}
