/*
 * Tests the shop side of ItemContext and Validation against an in-memory player: discounted and
 * level-dependent buy prices, packs that unpack into their contents, progressive prices, selling,
 * refused buys and rewards. Each test builds an ItemJobs with a gold-only pouch and makes items
 * with its static builders. It asks Validation for a result code, then calls the matching
 * ItemContext method and checks the gold left and the inventory counts. Validation wraps the same
 * context, and both work on one TestItemContextData, so a check made after a context call sees the
 * changed state.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;
using GarriNix.Common.Shop;
using GarriNix.General;
using Xunit;
using ItemValidation = GarriNix.Common.Items.Validation.Validation;

namespace GarriNix.Tests
{
    /// <summary>One player's ItemContext and the Validation over it, as the game joins them; item builders.</summary>
    public class ItemJobs
    {
        /// <summary>
        /// The player state that context and validation both read and write; tests reach into it
        /// directly to add discounts, raise the level or seed the inventory.
        /// </summary>
        public readonly TestItemContextData data = new TestItemContextData();
        public readonly GameConfig config = new GameConfig();
        public readonly ItemContext context;
        public readonly ItemValidation validation;

        /// <summary>
        /// The pouch is replaced before the context is built, and validation is given that same
        /// context, so all three share one state.
        /// </summary>
        public ItemJobs(int gold)
        {
            data.Pouch = new Pouch(Gold(gold));
            context = new ItemContext(data, new TestLogger());
            validation = new ItemValidation(context, config, new TestLogger());
        }

        /// <summary>
        /// Gold the pouch reports as available, which is what purchases draw on and sales and
        /// rewards add to.
        /// </summary>
        public int GoldLeft => data.Pouch.GetAvailable(CurrencyType.Gold);
        public int Count(string id) => data.Inventory.GetCountOfItem(id);
        /// <summary>
        /// Keeps only the result code of the validation result. objectData carries the quantity as
        /// an int for Buy and Sell, or a ShopTransactionProgressive for BuyProgressive, as the
        /// tests pass it.
        /// </summary>
        public ValidationResultCode Check(ValidateType type, Item item, object objectData = null)
            => validation.Validate(type, item, objectData).validationResultCode;

        /// <summary>
        /// A one-entry gold list, used for the starting pouch, for buy and sell prices and for
        /// reward money.
        /// </summary>
        public static List<CurrencyContainer> Gold(int count) => new List<CurrencyContainer> { new CurrencyContainer(CurrencyType.Gold, count) };
        public static BuyComponent Buy(int gold) => new BuyComponent { currencyContainers = Gold(gold) };
        public static SellComponent Sell(int gold) => new SellComponent { currencyContainers = Gold(gold) };

        /// <summary>
        /// The identifier is set to the same id, and Count and the inventory assertions look items
        /// up by it.
        /// </summary>
        public static Item Make(string id, ItemCategory category, params ItemComponent[] components)
        {
            var item = new Item(id, category) { identifier = id };
            item.AddComponent(components);
            return item;
        }
    }

    public class ShopTests
    {
        [Fact]
        public void BuyPriceTakesTheDiscountOnceAndTheLevelDependence()
        {
            var jobs = new ItemJobs(300);
            var sword = ItemJobs.Make("sword", ItemCategory.Weapon, ItemJobs.Buy(100));
            // The window runs from a day before now to a day after, so the discount is active when
            // prices are read. Its single element targets only the item with id "sword".
            jobs.data.Discounts.Add(new DiscountData
            {
                DiscountAmount = 15, StartDate = DateTime.UtcNow.AddDays(-1), EndDate = DateTime.UtcNow.AddDays(1),
                Elements = new List<DiscountElement> { new DiscountElement { Type = DiscountType.ParticularItem, ItemId = "sword" } }
            });

            // Three swords at 100 make 300, and DiscountAmount 15 brings it to 255 (85 a sword).
            // Buying takes 255 from 300 gold, which leaves 45.
            Assert.Equal(255, jobs.context.GetBuyPrice(sword, 3)[0].count);
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Buy, sword, 3));
            jobs.context.BuyItem(sword, 3);
            Assert.Equal(45, jobs.GoldLeft);
            Assert.Equal(3, jobs.Count("sword"));

            // level 3, coefficient 0.5: 3 * 0.5 * (2 * 100)
            jobs.data.LevelData.level = 3;
            // The scroll matches no discount element, so only the level dependence changes its
            // price: 3 × 0.5 × (2 × 100) = 300.
            var scroll = ItemJobs.Make("scroll", ItemCategory.Part, ItemJobs.Buy(100), new LevelDependencePriceComponent { coefficient = 0.5 });
            Assert.Equal(300, jobs.context.GetBuyPrice(scroll, 2)[0].count);
        }

        [Fact]
        public void BuyingAnItemStacksWhatIsBoughtAndAPackAddsItsContents()
        {
            var jobs = new ItemJobs(1000);
            var potion = ItemJobs.Make("potion", ItemCategory.Potion, ItemJobs.Buy(10), new MaxAmountInInventoryComponent { maxAmount = 5 });
            var arrow = ItemJobs.Make("arrow", ItemCategory.Resource);
            var pack = ItemJobs.Make("pack", ItemCategory.Chest, ItemJobs.Buy(100), new PackDataComponent
            {
                itemsInPack = new List<ItemCount> { new ItemCount(potion, 2), new ItemCount(arrow, 20) }
            });

            // Two potions at 10 cost 20, so 1000 becomes 980.
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Buy, potion, 2));
            jobs.context.BuyItem(potion, 2);
            Assert.Equal(980, jobs.GoldLeft);
            Assert.Equal(2, jobs.Count("potion"));

            // The pack is charged at its own price of 100 (980 to 880), but only its itemsInPack
            // reach the inventory: 2 potions join the existing 2, and 20 arrows appear.
            jobs.context.BuyItem(pack, 1);
            Assert.Equal(880, jobs.GoldLeft);
            Assert.Equal(4, jobs.Count("potion"));
            Assert.Equal(20, jobs.Count("arrow"));
            Assert.False(jobs.data.Inventory.IsInventoryContains("pack"));

            // MaxAmountInInventoryComponent caps nothing: what is paid for is held.
            jobs.context.BuyItem(potion, 3);
            Assert.Equal(7, jobs.Count("potion"));
            // The extra 3 potions raise the count on the one existing potion entry rather than
            // adding a second entry.
            Assert.Single(jobs.data.Inventory.items, a => a.identifier == "potion");
        }

        [Fact]
        public void PacksBoughtSeveralAtATimeAddTheirContentsThatManyTimes()
        {
            var jobs = new ItemJobs(1000);
            var pack = ItemJobs.Make("pack", ItemCategory.Chest, ItemJobs.Buy(100), new PackDataComponent
            {
                itemsInPack = new List<ItemCount> { new ItemCount(ItemJobs.Make("potion", ItemCategory.Potion), 2), new ItemCount(ItemJobs.Make("torch", ItemCategory.Resource), 1) }
            });

            // Two packs cost 200 (1000 to 800) and add their contents twice: 2 × 2 potions and 2 ×
            // 1 torch.
            jobs.context.BuyItem(pack, 2);
            Assert.Equal((800, 4, 2), (jobs.GoldLeft, jobs.Count("potion"), jobs.Count("torch")));
            // BuyMercenary with the same pack also charges 200 (800 to 600) and adds the contents
            // twice, which gives 8 potions and 4 torches.
            jobs.context.BuyMercenary(pack, 2);
            Assert.Equal((600, 8, 4), (jobs.GoldLeft, jobs.Count("potion"), jobs.Count("torch")));
            // AddItem spends no gold, yet three packs still unpack: 8 + 3 × 2 = 14 potions and 4 +
            // 3 × 1 = 7 torches.
            jobs.context.AddItem(pack, 3);
            Assert.Equal((14, 7), (jobs.Count("potion"), jobs.Count("torch")));
        }

        [Fact]
        public void ValidatingAProgressivePriceLeavesTheItemsPriceAsItWas()
        {
            var jobs = new ItemJobs(80);
            var chest = ItemJobs.Make("chest", ItemCategory.Chest, new BuyProgressiveComponent
            {
                currencyContainers = new List<CurrencyContainerProgressive>
                {
                    new CurrencyContainerProgressive { currencyType = CurrencyType.Gold, count = 50 },
                    new CurrencyContainerProgressive { currencyType = CurrencyType.Gold, count = 30 }
                }
            });
            // Quantity 1 with the last argument 0. The two gold containers add up to 50 + 30 = 80,
            // exactly the 80 gold held.
            var data = new ShopTransactionProgressive("chest", 1, TransactionType.Buy, 0);

            // The same check runs twice before the buy. If validating changed the item's price,
            // the second check or the buy would no longer come to exactly 80 and leave 0 gold.
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.BuyProgressive, chest, data));
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.BuyProgressive, chest, data));
            jobs.context.BuyItemProgressive(chest, data);
            Assert.Equal((0, 1), (jobs.GoldLeft, jobs.Count("chest")));
        }

        [Fact]
        public void ProgressiveBuyChargesTheProgressivePriceTimesTheQuantity()
        {
            var jobs = new ItemJobs(400);
            var chest = ItemJobs.Make("chest", ItemCategory.Chest, new BuyProgressiveComponent
            {
                currencyContainers = new List<CurrencyContainerProgressive>
                    { new CurrencyContainerProgressive { currencyType = CurrencyType.Gold, count = 100, progressiveMultiplier = 0.5 } }
            });

            // 100 * (1 + 2 * 0.5) per chest, 2 chests
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, jobs.Check(ValidateType.BuyProgressive, chest, new ShopTransactionProgressive("chest", 2, TransactionType.Buy, 3)));
            // With last argument 3 the per-chest price would be 100 × (1 + 3 × 0.5) = 250, or 500
            // for two, which exceeds 400. With 2 it is 200 each, 400 in all, so the buy leaves 0.
            var data = new ShopTransactionProgressive("chest", 2, TransactionType.Buy, 2);
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.BuyProgressive, chest, data));
            jobs.context.BuyItemProgressive(chest, data);
            Assert.Equal(0, jobs.GoldLeft);
            Assert.Equal(2, jobs.Count("chest"));
        }

        [Fact]
        public void SellingPaysAndTakesTheItemsAndOverSellingIsRefused()
        {
            var jobs = new ItemJobs(0);
            var ring = ItemJobs.Make("ring", ItemCategory.Ring, ItemJobs.Sell(7));
            jobs.data.Inventory.AddToInventory(ring, 3);

            // Asking to sell 4 when 3 are held gives DontHaveItem, not a partial sale.
            Assert.Equal(ValidationResultCode.DontHaveItem, jobs.Check(ValidateType.Sell, ring, 4));
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Sell, ring, 2));
            // Two rings at 7 pay 14 into an empty pouch and leave 1 ring.
            jobs.context.SellItem(ring, 2);
            Assert.Equal(14, jobs.GoldLeft);
            Assert.Equal(1, jobs.Count("ring"));

            jobs.context.SellItem(ring, 1);
            // Selling the last ring removes its entry rather than leaving a count of zero.
            Assert.False(jobs.data.Inventory.IsInventoryContains("ring"));
            // An item with no SellComponent is refused with Error.
            Assert.Equal(ValidationResultCode.Error, jobs.Check(ValidateType.Sell, ItemJobs.Make("stone", ItemCategory.Resource), 1));
        }

        [Fact]
        public void ABuyThePouchCannotPayIsRefusedAndThrows()
        {
            var jobs = new ItemJobs(50);
            var sword = ItemJobs.Make("sword", ItemCategory.Weapon, ItemJobs.Buy(100));

            // A price of 100 against 50 gold gives NotEnoughtMoney at validation.
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, jobs.Check(ValidateType.Buy, sword, 1));
            // Calling BuyItem anyway throws, and neither the pouch nor the inventory changes.
            Assert.Throws<ItemContextException>(() => jobs.context.BuyItem(sword, 1));
            Assert.Equal(50, jobs.GoldLeft);
            Assert.Empty(jobs.data.Inventory.items);
            // An item with no BuyComponent is refused with Error rather than a money code.
            Assert.Equal(ValidationResultCode.Error, jobs.Check(ValidateType.Buy, ItemJobs.Make("free", ItemCategory.Part), 1));
        }

        [Fact]
        public void RewardsAddMoneyAndItems()
        {
            var jobs = new ItemJobs(10);
            // 10 + 40 + 50 = 100: the bool flag makes no difference to the gold credited here, and
            // a null list adds nothing and does not throw.
            jobs.context.AddRewardMoney(ItemJobs.Gold(40), false);
            jobs.context.AddRewardMoney(ItemJobs.Gold(50), true);
            jobs.context.AddRewardMoney(null, false);
            Assert.Equal(100, jobs.GoldLeft);

            // Two separate Item instances with the id "ore" stack under that id, 3 + 2 = 5.
            jobs.context.AddRewardItems(new List<ItemCount> { new ItemCount(ItemJobs.Make("ore", ItemCategory.Resource), 3) });
            jobs.context.AddRewardItems(new List<ItemCount> { new ItemCount(ItemJobs.Make("ore", ItemCategory.Resource), 2) });
            Assert.Equal(5, jobs.Count("ore"));
        }
    }
}
