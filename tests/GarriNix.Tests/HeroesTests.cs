/*
 * Checks the hero shop transactions of ItemJobs: buying, selling and replacing characters, buying
 * mercenaries and renewing shops, pairing each validation code from Check with what the context
 * then does. Fixtures cap heroes at 3, give each pre-existing hero 40 experience points and make
 * the first id the active hero. Failing transactions are expected to throw ItemContextException
 * and leave heroes, items, gold and points as they were.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;
using GarriNix.Common.Player;
using Xunit;

namespace GarriNix.Tests
{
    public class HeroesTests
    {
        /// <summary>
        /// A character item bought at price and sold for price / 2 in integer division, so 101 and
        /// 100 both sell for 50; its starting items sit in an inventory component.
        /// </summary>
        private static Item Hero(string id, int price, params ItemCount[] startingItems)
        {
            var inventory = new InventoryComponent();
            inventory.inventory.AddToInventory(new List<ItemCount>(startingItems));
            return ItemJobs.Make(id, ItemCategory.Character, ItemJobs.Buy(price), ItemJobs.Sell(price / 2),
                new HeroLookComponent(), new UnitStatsComponent(), inventory);
        }

        private static ItemJobs WithHeroes(int gold, params string[] ids)
        {
            var jobs = new ItemJobs(gold);
            jobs.config.characterStoreConfig.maxCharcatersCount = 3;
            foreach (var id in ids)
                jobs.data.Heroes[id] = new PlayerData { experiencePoints = 40 };
            // With no ids there is no active hero.
            jobs.data.NameOfPlayersHero = ids.Length > 0 ? ids[0] : null;
            return jobs;
        }

        /// <summary>
        /// Asks for experience points back for a 5 gold fee; a property, so each use gets a new
        /// object.
        /// </summary>
        private static CharacterShopTransactionData ReturnPoints => new CharacterShopTransactionData
            { expPointReturn = true, pointsReturnCost = new CurrencyContainer(CurrencyType.Gold, 5) };

        [Fact]
        public void BuyingAHeroRegistersItAddsItsStartingItemsAndPays()
        {
            var jobs = WithHeroes(600, "old", "other");
            var knight = Hero("knight", 500,
                new ItemCount(ItemJobs.Make("sword", ItemCategory.Weapon), 1), new ItemCount(ItemJobs.Make("potion", ItemCategory.Potion), 2));

            // Starting items go into the player's inventory and 600 - 500 leaves 100 gold.
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.BuyCharacter, knight));
            jobs.context.BuyCharacter(knight);
            Assert.Equal("knight", jobs.data.Heroes["knight"].commonHeroInformation.name);
            Assert.Equal(1, jobs.Count("sword"));
            Assert.Equal(2, jobs.Count("potion"));
            Assert.Equal(100, jobs.GoldLeft);

            // The same name can't be bought twice, and with three heroes there is no slot even for
            // a free one.
            Assert.Equal(ValidationResultCode.PlayerHasCharacterWithSameName, jobs.Check(ValidateType.BuyCharacter, knight));
            Assert.Equal(ValidationResultCode.NotEnoughSlotsForCharacter, jobs.Check(ValidateType.BuyCharacter, Hero("mage", 0)));
            // Removing a hero frees a slot, but the mage costs 101 with 100 gold left.
            jobs.data.Heroes.Remove("other");
            var mage = Hero("mage", 101, new ItemCount(ItemJobs.Make("staff", ItemCategory.Weapon), 1));
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, jobs.Check(ValidateType.BuyCharacter, mage));
            // The failed purchase leaves no hero, none of its items and the gold untouched.
            Assert.Throws<ItemContextException>(() => jobs.context.BuyCharacter(mage));
            Assert.False(jobs.data.Heroes.ContainsKey("mage"));
            Assert.Equal(0, jobs.Count("staff"));
            Assert.Equal(100, jobs.GoldLeft);
        }

        [Fact]
        public void SellingTheActiveHeroPaysReturnsItsPointsAndReleasesItsItems()
        {
            // Sells the active knight after equipping a sword on it.
            var jobs = WithHeroes(10, "knight", "mage");
            var knight = Hero("knight", 100);
            var sword = ItemJobs.Make("sword", ItemCategory.Weapon, new EquipComponent { equipType = EquipType.Hero });
            jobs.data.Inventory.AddToInventory(sword, 1);
            jobs.context.Equip(sword, new EquipData { placeToEquip = "knight" });

            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.SellCharacter, knight, ReturnPoints));
            jobs.context.SellCharacter(knight, ReturnPoints);
            Assert.False(jobs.data.Heroes.ContainsKey("knight"));
            Assert.Equal("mage", jobs.data.NameOfPlayersHero);
            Assert.Equal(40u, jobs.data.LevelData.pendingUpdatePoints);
            // 10 gold, minus the 5 fee, plus the sale price 100 / 2 = 50, gives 55; the knight's
            // 40 points become pending update points.
            Assert.Equal(10 - 5 + 50, jobs.GoldLeft);
            // The sword is released from the sold hero but stays in the inventory.
            Assert.False(jobs.data.Inventory.IsEquip("sword"));
            Assert.Equal(1, jobs.Count("sword"));

            // The mage is now the only hero and can't be sold, and the knight no longer exists.
            Assert.Equal(ValidationResultCode.LastHero, jobs.Check(ValidateType.SellCharacter, Hero("mage", 100), ReturnPoints));
            Assert.Equal(ValidationResultCode.NoSuchNameBetweenHeroes, jobs.Check(ValidateType.SellCharacter, knight, ReturnPoints));

            // a return fee that can't be paid stops the sale before any point is credited
            var poor = WithHeroes(4, "knight", "mage");
            // 4 gold can't cover the 5 gold fee.
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, poor.Check(ValidateType.SellCharacter, knight, ReturnPoints));
            Assert.Throws<ItemContextException>(() => poor.context.SellCharacter(knight, ReturnPoints));
            Assert.Equal(0u, poor.data.LevelData.pendingUpdatePoints);
            Assert.True(poor.data.Heroes.ContainsKey("knight"));
        }

        [Fact]
        public void ReplacingTheActiveHeroBuysTheNewOneAndDropsTheOld()
        {
            var jobs = WithHeroes(300, "knight", "mage");
            var data = new CharacterReplacementData { heroItemForReplace = Hero("knight", 100) };
            var archer = Hero("archer", 200, new ItemCount(ItemJobs.Make("bow", ItemCategory.Weapon), 1));

            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.ReplaceCharacter, archer, data));
            jobs.context.ReplaceCharacter(archer, data);
            Assert.False(jobs.data.Heroes.ContainsKey("knight"));
            Assert.True(jobs.data.Heroes.ContainsKey("archer"));
            Assert.Equal("archer", jobs.data.NameOfPlayersHero);
            Assert.Equal(1, jobs.Count("bow"));
            // 300 - 200 leaves 100, so the replaced knight brings in no sale money.
            Assert.Equal(100, jobs.GoldLeft);

            var gone = new CharacterReplacementData { heroItemForReplace = Hero("knight", 100) };
            // An affordable new hero shows the replaced one is missing.
            Assert.Equal(ValidationResultCode.NoSuchNameBetweenHeroes, jobs.Check(ValidateType.ReplaceCharacter, Hero("rogue", 10), gone));
            // A new hero costing 101 against 100 gold reports the money error even though the hero
            // to replace is missing, so money is checked first.
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, jobs.Check(ValidateType.ReplaceCharacter, Hero("rogue", 101), gone));

            // the new hero and the return fee each fit the pouch, but not together: no point is credited
            var poor = WithHeroes(204, "knight", "mage");
            // Archer 200 plus fee 5 is 205 against 204 gold.
            var withPoints = new CharacterReplacementData { heroItemForReplace = Hero("knight", 100), expPointReturn = true,
                pointsReturnCost = new CurrencyContainer(CurrencyType.Gold, 5) };
            Assert.Throws<ItemContextException>(() => poor.context.ReplaceCharacter(archer, withPoints));
            Assert.Equal(0u, poor.data.LevelData.pendingUpdatePoints);
            Assert.True(poor.data.Heroes.ContainsKey("knight"));
        }

        [Fact]
        public void MercenariesAreBoughtAndTheShopsAreRenewed()
        {
            var jobs = WithHeroes(100, "knight");
            var merc = ItemJobs.Make("merc", ItemCategory.Mercenary, ItemJobs.Buy(30),
                new EquipComponent { equipType = EquipType.MercenaryBelt });

            // Two mercenaries at 30 each: 100 - 60 leaves 40.
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Buy, merc, 2));
            jobs.context.BuyMercenary(merc, 2);
            Assert.Equal(2, jobs.Count("merc"));
            Assert.Equal(40, jobs.GoldLeft);
            // A second pair is refused with an exception; it would cost 60 with 40 left.
            Assert.Throws<ItemContextException>(() => jobs.context.BuyMercenary(merc, 2));

            // A shop renewal priced at 25 gold, checked against the pouch before use.
            var renewal = ItemJobs.Make("mercsShop", ItemCategory.None, ItemJobs.Buy(25));
            Assert.Equal(ValidationResultCode.Ok, jobs.validation.CheckMoney(ItemJobs.Gold(25)).validationResultCode);
            jobs.context.UpdateMercsShop(renewal);
            Assert.Equal(15, jobs.GoldLeft);
            // Only 15 gold is left for a second 25 gold renewal, so it throws and nothing is
            // taken.
            Assert.Throws<ItemContextException>(() => jobs.context.UpdateMercsShop(renewal));
            Assert.Equal(15, jobs.GoldLeft);

            // The store's hero names are replaced by the given list.
            jobs.context.UpdateCharacterStore(new List<string> { "archer", "rogue" });
            Assert.Equal(new[] { "archer", "rogue" }, jobs.data.NameOfCharactersInStore);
        }
    }
}
