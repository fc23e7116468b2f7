/*
 * Contract for the player state that item logic reads and writes: inventory, level data, money
 * pouch, heroes keyed by string, the player's hero name, store character names, discounts and
 * craft data.
 */
using System.Collections.Generic;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Level;
using GarriNix.Common.Money;
using GarriNix.Common.Player;

namespace GarriNix.Common.Items
{
    public interface IItemContextData
    {
        Inventory Inventory { get; set; }
        LevelData LevelData { get; set; }
        string NameOfPlayersHero { get; set; }
        List<string> NameOfCharactersInStore { get; set; }
        Pouch Pouch { get; set; }
        Dictionary<string, PlayerData> Heroes { get; set; }
        List<DiscountData> Discounts { get; set; }
        List<CraftData> CraftDatas { get; set; }
    }
}
