/*
 * Checks item repair and disassembly through an item jobs fixture that holds inventory, config,
 * validation and a context. Repair resets the fight count and charges a price from wear.
 * Disassembly removes one item, charges its price, and yields dust that grows with endurance,
 * remaining fights and minimum level. Each action is validated first, and a context call whose
 * price cannot be paid throws.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Money;
using GarriNix.Common.Shop;
using Xunit;

namespace GarriNix.Tests
{
    public class RepairTests
    {
        /// <summary>
        /// A weapon that lasts 10 fights, shared by the tests as the template added to inventories.
        /// </summary>
        private static readonly Item Axe = ItemJobs.Make("axe", ItemCategory.Weapon, new EnduranceComponent { maxBattleAmount = 10 });

        private static List<CoeffContainer> Coeff(double gold) => new List<CoeffContainer> { new CoeffContainer { currencyType = CurrencyType.Gold, count = gold } };

        [Fact]
        public void RepairResetsTheFightCountAndTakesThePrice()
        {
            // The gold arithmetic below treats 15 as the starting gold.
            var jobs = new ItemJobs(15);
            var prices = jobs.config.itemConfig.itemActionPrices;
            prices.repairPrices = Coeff(2.5);
            jobs.data.Inventory.AddToInventory(Axe, 1);
            var held = jobs.data.Inventory.TryGetItem("axe");
            held.GetComponent<NumberOfFightsComponent>().numberOfFights = 4;

            // 2.5 gold times the 4 worn fights gives 10, leaving 15 - 10 = 5.
            var price = prices.GetRepairPrice(10, 4);
            Assert.Equal(ValidationResultCode.Ok, jobs.validation.ValidateItemActionPrice(price).validationResultCode);
            jobs.context.RepairItem(held, price);
            Assert.Equal(0, held.GetComponent<NumberOfFightsComponent>().numberOfFights);
            Assert.Equal(5, jobs.GoldLeft);

            // The remaining 5 gold cannot cover 10 again: validation reports it, and the context
            // throws.
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, jobs.validation.ValidateItemActionPrice(price).validationResultCode);
            Assert.Throws<ItemContextException>(() => jobs.context.RepairItem(held, price));
        }

        [Fact]
        public void ARewardedItemCanBeRepairedAndDisassembled()
        {
            var jobs = new ItemJobs(15);
            jobs.config.itemConfig.itemActionPrices.repairPrices = Coeff(2.5);
            jobs.config.itemConfig.dustCoeff = 0.5;
            // The axe enters through the reward path instead of the inventory call, and repair
            // must still find and reset it.
            jobs.context.AddRewardItems(new List<ItemCount> { new ItemCount(Axe, 1) });
            var held = jobs.data.Inventory.TryGetItem("axe");

            jobs.context.RepairItem(held, jobs.config.itemConfig.itemActionPrices.GetRepairPrice(10, 4));
            Assert.Equal(0, held.GetComponent<NumberOfFightsComponent>().numberOfFights);
            // The held entry with the stored item: 1 x 0.5 x (10 + 10) fights.
            var full = jobs.context.Merge(null, ItemJobs.Make("axe", ItemCategory.Weapon, new EnduranceComponent { maxBattleAmount = 10 }), held);
            Assert.Equal(10, jobs.context.GetDustAmount(full, jobs.config));
        }

        [Fact]
        public void DisassemblyTakesOneItemAndThePriceAndGivesDustByLevelAndWear()
        {
            var jobs = new ItemJobs(20);
            jobs.config.itemConfig.itemActionPrices.disassemblyPrices = Coeff(1);
            jobs.config.itemConfig.dustCoeff = 0.5;
            jobs.data.Inventory.AddToInventory(Axe, 2);

            // 10 + (10 - 4) fights
            var price = jobs.config.itemConfig.itemActionPrices.GetDisassemblyPrice(CurrencyType.Gold, 10, 4);
            Assert.Equal(ValidationResultCode.Ok, jobs.validation.ValidateItemActionPrice(price).validationResultCode);
            // One of the two axes is taken along with 1 x 16 = 16 gold, leaving 20 - 16 = 4.
            jobs.context.DisassemblyItem(Axe, jobs.data.Inventory.TryGetItem("axe"), price);
            Assert.Equal(1, jobs.Count("axe"));
            Assert.Equal(4, jobs.GoldLeft);

            var worn = ItemJobs.Make("axe", ItemCategory.Weapon, new EnduranceComponent { maxBattleAmount = 10 },
                new NumberOfFightsComponent { numberOfFights = 4 });
            // 0.5 x (10 + (10 - 4)) = 8 for an item with no level component. A minimum level of 3
            // triples it to 24.
            Assert.Equal(8, jobs.context.GetDustAmount(worn, jobs.config));
            worn.AddComponent(new LevelRangeComponent { minLevel = 3 });
            Assert.Equal(24, jobs.context.GetDustAmount(worn, jobs.config));
        }
    }
}
