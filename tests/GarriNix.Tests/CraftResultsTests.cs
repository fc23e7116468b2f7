/*
 * Tests each craft result type through a CraftComponent: the result is built against a
 * TestItemsHandler database, added as a reward to a player who starts with one sword, and, where
 * stats matter, rebuilt with context.Merge. The helpers Change and Passive make point stat
 * changes, and Sword builds the database sword with attack passives of 10 and 5, a fight counter,
 * level 1 and a hero equip type. Merge results show which parts come from the database item and
 * which from the held one.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Craft;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Items.Craft.Results;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using Xunit;

namespace GarriNix.Tests
{
    public class CraftResultsTests
    {
        /// <summary>
        /// The default amount of 0 is what the modification templates use, since their amounts come
        /// from min and max instead.
        /// </summary>
        static FightStatChange Change(StatCategory stat, double amount = 0) => new FightStatChange { changeType = ChangeStatType.Point, affectedStat = stat, amount = amount };

        static PassiveFightComponent Passive(StatCategory stat, double amount) => new PassiveFightComponent { fightStatChange = Change(stat, amount) };

        /// <summary>The db sword: attack 10 and 5, a fight counter and a level.</summary>
        static Item Sword() => new Item("Sword", ItemCategory.Weapon) { identifier = "sword" }.AddComponent(new EquipComponent { equipType = EquipType.Hero })
            .AddComponent(new EnduranceComponent { maxBattleAmount = 10 }).AddComponent(new ItemLevelComponent { level = 1 })
            .AddComponent(Passive(StatCategory.PhysicalAttack, 10)).AddComponent(Passive(StatCategory.PhysicalAttack, 5));

        /// <summary>
        /// Builds the result against the database, hands it to the context as a reward so it
        /// reaches the inventory, and returns it for the assertions.
        /// </summary>
        static ItemCount Craft(CraftResult result, TestItemsHandler db, ItemContext context)
        {
            var reward = new CraftComponent { result = result }.GetResult(db);
            context.AddRewardItems(new List<ItemCount> { reward });
            return reward;
        }

        /// <summary>
        /// The context wraps the same data object that is returned, so assertions on data see every
        /// change the context makes.
        /// </summary>
        static (ItemContext context, TestItemContextData data) Player()
        {
            var data = new TestItemContextData();
            data.Inventory.AddToInventory(Sword(), 1);
            return (new ItemContext(data, FightFixture.Logger), data);
        }

        [Fact]
        public void ExistingItemsResultAddsTheDatabaseItemsCount()
        {
            var tower = new Item("Tower", ItemCategory.Building) { identifier = "tower" }
                .AddComponent(new BuildingLevelChangerComponent()).AddComponent(new ItemLevelComponent { level = 2 });
            var db = new TestItemsHandler(new Item("Potion", ItemCategory.Potion) { identifier = "potion" }, tower);
            var (context, data) = Player();

            // Two crafts of 3 and 2 potions stack under one identifier to 5 instead of making two
            // entries.
            Craft(new ExistItemsResult { itemResult = new Item("Potion", ItemCategory.Potion) { identifier = "potion" }, count = 3 }, db, context);
            Craft(new ExistItemsResult { itemResult = new Item("Potion", ItemCategory.Potion) { identifier = "potion" }, count = 2 }, db, context);

            Assert.Equal(5, data.Inventory.GetCountOfItem("potion"));

            // a level-changing item keeps the level it has
            Craft(new ExistItemsResult { itemResult = tower, count = 1 }, db, context);
            Assert.Equal(2, data.Inventory.TryGetItem("tower").GetComponent<ItemLevelComponent>().level);
        }

        [Fact]
        public void GeneratedItemRollsEachModificationAndMergeGivesItsComposedStats()
        {
            // Three templates: attack rolled from 2 to 4, attack fixed at 1, and health from 20 to
            // 30.
            var blueprint = Sword().AddComponent(new CraftModificationComponent
            {
                modifications =
                {
                    new ModificationInfo { fightStatChange = Change(StatCategory.PhysicalAttack), minAmount = 2, maxAmount = 4 },
                    new ModificationInfo { fightStatChange = Change(StatCategory.PhysicalAttack), minAmount = 1, maxAmount = 1 },
                    new ModificationInfo { fightStatChange = Change(StatCategory.Health), minAmount = 20, maxAmount = 30 },
                }
            });
            var db = new TestItemsHandler(blueprint);
            var (context, data) = Player();

            // A generated item gets its own identifier and a CraftedModificationComponent that
            // records the base id and each rolled amount in template order.
            var crafted = Craft(new GeneratedItemResult { baseItem = blueprint }, db, context).item;
            var rolled = crafted.GetComponent<CraftedModificationComponent>();
            Assert.Equal("sword", rolled.baseItemId);
            Assert.InRange(rolled.modifications[0].amount, 2, 4);
            Assert.InRange(rolled.modifications[2].amount, 20, 30);
            Assert.NotEqual("sword", crafted.identifier);
            Assert.NotNull(crafted.GetComponent<NumberOfFightsComponent>());
            Assert.Equal(1, data.Inventory.GetCountOfItem(crafted.identifier));
            // The crafted item sits beside the original sword; it does not replace it.
            Assert.Equal(1, data.Inventory.GetCountOfItem("sword"));

            // With a null first item, Merge rebuilds from the recorded base id. The count of 2 and
            // the attack value of roll + 1 show that both attack rolls fold into one passive (for
            // example, 3 + 1 = 4) and that the sword's own 10 and 5 are not included.
            var full = context.Merge(db, null, data.Inventory.TryGetItem(crafted.identifier));
            var passives = full.components.OfType<PassiveFightComponent>().Select(a => a.fightStatChange).ToList();
            Assert.Equal(2, passives.Count);
            Assert.Equal(rolled.modifications[0].amount + 1, passives.Single(a => a.affectedStat == StatCategory.PhysicalAttack).amount, 9);
            Assert.Equal(rolled.modifications[2].amount, passives.Single(a => a.affectedStat == StatCategory.Health).amount, 9);
        }

        [Fact]
        public void LevelUpUpdatesTheHeldItemAndMergeKeepsTheDatabaseParts()
        {
            var db = new TestItemsHandler(Sword());
            var (context, data) = Player();

            // Levelling changes the held sword in place, so the inventory keeps one entry and the
            // sword keeps its fight counter.
            Craft(new LevelupItemResult { itemToUpgrade = Sword(), newLevel = 2 }, db, context);

            Assert.Single(data.Inventory.items);
            Assert.NotNull(data.Inventory.TryGetItem("sword").GetComponent<NumberOfFightsComponent>());
            // Merging the database sword with the held one gives level 2 exactly once, plus both
            // passives and the equip component. The level comes from the held item and the other
            // parts from the database.
            var full = context.Merge(db, Sword(), data.Inventory.TryGetItem("sword"));
            Assert.Equal(2, full.GetComponent<ItemLevelComponent>().level);
            Assert.Single(full.components.OfType<ItemLevelComponent>());
            Assert.Equal(2, full.components.OfType<PassiveFightComponent>().Count());
            Assert.NotNull(full.GetComponent<EquipComponent>());
        }

        [Fact]
        public void RuneUpgradeAddsTheRuneToEachStatAndMergeComposesThem()
        {
            var rune = new Item("Rune", ItemCategory.Rune) { identifier = "rune" }.AddComponent(new RuneComponent { changeType = ChangeStatType.Point, amount = 3 });
            var db = new TestItemsHandler(Sword(), rune);
            var (context, data) = Player();

            // Both a rune that is not in the database and an upgrade with no base item set produce
            // a null result.
            var missingRune = new UpgradeWithRuneItemResult { runeItem = new Item("Lost", ItemCategory.Rune) { identifier = "lost" } };
            missingRune.SetBaseItem(data.Inventory.TryGetItem("sword"));
            Assert.Null(new CraftComponent { result = missingRune }.GetResult(db));
            Assert.Null(new CraftComponent { result = new UpgradeWithRuneItemResult { runeItem = rune } }.GetResult(db));

            var upgrade = new UpgradeWithRuneItemResult { runeItem = rune };
            upgrade.SetBaseItem(data.Inventory.TryGetItem("sword"));
            // The rune's 3 points go to each attack passive, and Merge composes them: (10 + 3) +
            // (5 + 3) = 21. The database sword still shows its original 10, so the upgrade changes
            // only the held item.
            Craft(upgrade, db, context);

            Assert.Equal(1, data.Inventory.GetCountOfItem("sword"));
            var full = context.Merge(db, Sword(), data.Inventory.TryGetItem("sword"));
            Assert.Equal(21, full.components.OfType<PassiveFightComponent>().Single().fightStatChange.amount);
            Assert.Equal(10, db.GetDbItem("sword").components.OfType<PassiveFightComponent>().First().fightStatChange.amount);
        }
    }
}
