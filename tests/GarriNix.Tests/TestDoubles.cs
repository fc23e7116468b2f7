/*
 * In-memory doubles for the interfaces ItemContext reads: player state whose collections start
 * empty at level 1, and an item database keyed by identifier.
 */
using System.Collections.Generic;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Level;
using GarriNix.Common.Money;
using GarriNix.Common.Player;

namespace GarriNix.Tests
{
    /// <summary>The caller's player state for ItemContext: empty inventory, heroes, discounts and crafts.</summary>
    public class TestItemContextData : IItemContextData
    {
        public Inventory Inventory { get; set; } = new Inventory();
        public LevelData LevelData { get; set; } = new LevelData { level = 1 };
        public string NameOfPlayersHero { get; set; }
        public List<string> NameOfCharactersInStore { get; set; } = new List<string>();
        /// <summary>
        /// Starts with no currency at all; ItemJobs replaces it with a gold pouch.
        /// </summary>
        public Pouch Pouch { get; set; } = new Pouch(new List<CurrencyContainer>());
        public Dictionary<string, PlayerData> Heroes { get; set; } = new Dictionary<string, PlayerData>();
        public List<DiscountData> Discounts { get; set; } = new List<DiscountData>();
        public List<CraftData> CraftDatas { get; set; } = new List<CraftData>();
    }

    /// <summary>The caller's item database: items by identifier.</summary>
    public class TestItemsHandler : IItemsHandler
    {
        public readonly Dictionary<string, Item> items = new Dictionary<string, Item>();

        /// <summary>
        /// Items are keyed by identifier, so a later item with the same identifier overwrites an
        /// earlier one.
        /// </summary>
        public TestItemsHandler(params Item[] dbItems)
        {
            foreach (var item in dbItems)
                items[item.identifier] = item;
        }

        /// <summary>
        /// An unknown id returns null instead of throwing.
        /// </summary>
        public Item GetDbItem(string itemId) => items.TryGetValue(itemId, out var item) ? item : null;

        /// <summary>
        /// Returns the same stored instance as GetDbItem.
        /// </summary>
        public Item GetFullItem(string itemId) => GetDbItem(itemId);
    }
}
