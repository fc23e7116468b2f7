/*
 * Tests a two-stage recipe through Validation checks and the matching ItemContext actions.
 * Starting a stage takes its items and gold, and a boost pays to finish a stage that is in
 * progress. Missing items can be topped up, and stage progress follows each stage's craft time.
 * Player builds a context and a validation over one TestItemContextData, so both read and change
 * the same inventory, pouch and craft progress.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Items.Validation;
using GarriNix.Common.Money;
using GarriNix.General;
using Xunit;

namespace GarriNix.Tests
{
    public class CraftStagesTests
    {
        /// <summary>
        /// Static resource items reused as both recipe requirements and inventory contents across
        /// the tests.
        /// </summary>
        static readonly Item Ore = new Item("Ore", ItemCategory.Resource) { identifier = "ore" };
        static readonly Item Coal = new Item("Coal", ItemCategory.Resource) { identifier = "coal" };

        static List<CurrencyContainer> Gold(int count) => new List<CurrencyContainer> { new CurrencyContainer(CurrencyType.Gold, count) };

        /// <summary>Stage 0: 3 ore + 1 coal, 50 gold, 60 s, boost 20 gold. Stage 1: nothing, 30 s.</summary>
        static Item Recipe() => new Item("Blade recipe", ItemCategory.CraftScheme) { identifier = "blade_craft" }.AddComponent(new CraftComponent
        {
            craftStages = new[]
            {
                new CraftStage { requiredItems = new List<ItemCount> { new ItemCount(Ore, 3), new ItemCount(Coal, 1) }, craftTime = 60,
                    startCraftPrice = Gold(50), boostPrice = Gold(20) },
                new CraftStage { requiredItems = new List<ItemCount>(), craftTime = 30, boostPrice = Gold(20) },
            }
        });

        /// <summary>
        /// Coal defaults to 1, exactly what stage 0 needs; a count of zero adds no inventory entry
        /// at all.
        /// </summary>
        static (ItemContext context, Validation validation, TestItemContextData data) Player(int gold, int ore, int coal = 1)
        {
            var data = new TestItemContextData { Pouch = new Pouch(Gold(gold)) };
            if (ore > 0) data.Inventory.AddToInventory(Ore, ore);
            if (coal > 0) data.Inventory.AddToInventory(Coal, coal);
            var context = new ItemContext(data, FightFixture.Logger);
            return (context, new Validation(context, new GameConfig(), FightFixture.Logger), data);
        }

        [Fact]
        public void StartingAStageTakesItsResourcesAndMoneyAndIsRefusedWithoutThem()
        {
            var recipe = Recipe();
            var (context, validation, data) = Player(100, 5);
            var blade = new Item("Old blade", ItemCategory.Weapon) { identifier = "old_blade" };
            data.Inventory.AddToInventory(blade, 1);
            // The base item is equipped before the stage starts, so the test can show that
            // starting the stage unequips it.
            data.Inventory.Equip(blade, new EquipData { placeToEquip = "hero" });

            Assert.Equal(ValidationResultCode.Ok, validation.CheckForCraft(recipe, data.Pouch, 0, "old_blade").validationResultCode);
            // From 5 ore, 1 coal and 100 gold, stage 0 leaves 2 ore, no coal entry and 50 gold,
            // and marks stage 0 in progress.
            context.StartCraftStage(recipe, 0, "old_blade");
            Assert.Equal(2, data.Inventory.GetCountOfItem("ore"));
            Assert.False(data.Inventory.IsInventoryContains("coal"));
            Assert.Equal(50, data.Pouch.GetAvailable(CurrencyType.Gold));
            Assert.Equal(CraftCondition.InProgress, data.CraftDatas[0].GetStageCondition(0));
            Assert.False(data.Inventory.IsEquip("old_blade"));

            // too little ore, too little gold, no base item: refused, and starting anyway changes nothing
            var (poorContext, poorValidation, poor) = Player(100, 2);
            Assert.Equal(ValidationResultCode.Error, poorValidation.CheckForCraft(recipe, poor.Pouch, 0, null).validationResultCode);
            poorContext.StartCraftStage(recipe, 0, null);
            Assert.Equal(2, poor.Inventory.GetCountOfItem("ore"));
            Assert.Equal(100, poor.Pouch.GetAvailable(CurrencyType.Gold));
            Assert.Equal(CraftCondition.None, poor.CraftDatas[0].GetStageCondition(0));

            var (_, brokeValidation, broke) = Player(49, 5);
            // With 49 of the 50 gold and enough items the check gives NotEnoughtMoney rather than
            // Error. Stage 1, with stage 0 never started and no old_blade held, gives Error.
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, brokeValidation.CheckForCraft(recipe, broke.Pouch, 0, null).validationResultCode);
            Assert.Equal(ValidationResultCode.Error, brokeValidation.CheckForCraft(recipe, broke.Pouch, 1, "old_blade").validationResultCode);
        }

        [Fact]
        public void OnlyAStageInProgressIsBoostedAndTheBoostIsPaid()
        {
            var recipe = Recipe();
            // 90 gold covers the 50 to start and the 20 for one boost, leaving 20.
            var (context, validation, data) = Player(90, 3);

            // Before any stage starts, the check refuses a boost and the context throws
            // ItemContextException without taking any gold.
            Assert.Equal(ValidationResultCode.Error, validation.CheckBoostCraftStage(recipe, 0).validationResultCode);
            Assert.Throws<ItemContextException>(() => context.BoostCraftStage(recipe, 0));
            Assert.Equal(90, data.Pouch.GetAvailable(CurrencyType.Gold));
            context.StartCraftStage(recipe, 0, null);
            // Stage 1 is not started and index 2 is past the two stages, so both give Error; only
            // stage 0, now in progress, is Ok.
            Assert.Equal(ValidationResultCode.Error, validation.CheckBoostCraftStage(recipe, 1).validationResultCode);
            Assert.Equal(ValidationResultCode.Error, validation.CheckBoostCraftStage(recipe, 2).validationResultCode);
            Assert.Equal(ValidationResultCode.Ok, validation.CheckBoostCraftStage(recipe, 0).validationResultCode);

            // The boost pays 20 (from 40 down to 20), completes stage 0 and moves the current
            // stage to 1; a completed stage can't be boosted again.
            context.BoostCraftStage(recipe, 0);
            Assert.Equal(20, data.Pouch.GetAvailable(CurrencyType.Gold));
            Assert.Equal(CraftCondition.Completed, data.CraftDatas[0].GetStageCondition(0));
            Assert.Equal(1, data.CraftDatas[0].GetCurrentStageNumber(recipe.GetComponent<CraftComponent>()));
            Assert.Equal(ValidationResultCode.Error, validation.CheckBoostCraftStage(recipe, 0).validationResultCode);

            context.StartCraftStage(recipe, 1, null);
            // Stage 1 has no start price, so 20 gold remains; spending 1 leaves 19 of the 20
            // needed, and the boost is refused and throws.
            data.Pouch.ProcessTransaction(Gold(1), MoneyValueType.Spent);
            Assert.Equal(ValidationResultCode.NotEnoughtMoney, validation.CheckBoostCraftStage(recipe, 1).validationResultCode);
            Assert.Throws<ItemContextException>(() => context.BoostCraftStage(recipe, 1));
        }

        [Fact]
        public void AddMissingItemsForCraftTopsUpOnlyWhatTheStageLacks()
        {
            var recipe = Recipe();
            // One ore and no coal, against stage 0's need for 3 ore and 1 coal.
            var (context, validation, data) = Player(50, 1, coal: 0);

            // Only the shortfall is added, 2 ore and 1 coal, so the counts land exactly on the
            // stage's needs and the 50 gold passes validation.
            context.AddMissingItemsForCraft(recipe, 0);

            Assert.Equal(3, data.Inventory.GetCountOfItem("ore"));
            Assert.Equal(1, data.Inventory.GetCountOfItem("coal"));
            Assert.Equal(ValidationResultCode.Ok, validation.CheckForCraft(recipe, data.Pouch, 0, null).validationResultCode);
        }

        [Fact]
        public void CraftProgressFollowsEachStagesTime()
        {
            var recipe = Recipe();
            var craft = recipe.GetComponent<CraftComponent>();
            var (context, _, data) = Player(50, 3);

            context.StartCraftStage(recipe, 0, null);
            var progress = data.CraftDatas[0];
            // Right after starting, the current stage is 0, the recipe is in progress and it is
            // not completed.
            Assert.Equal((0, CraftCondition.InProgress, false), (progress.GetCurrentStageNumber(craft), progress.GetCondition(craft), progress.IsCompleted(craft)));

            // Moving the start back 61 s passes the 60 s craft time. Stage 0 is then finished and
            // the current stage is 1, even though stage 1 has not started.
            progress.stageProgresses[0].startTime = DateTime.UtcNow.AddSeconds(-61);
            Assert.True(progress.StageIsFinished(craft, 0));
            Assert.Equal((1, CraftCondition.InProgress, false), (progress.GetCurrentStageNumber(craft), progress.GetCondition(craft), progress.IsCompleted(craft)));

            context.StartCraftStage(recipe, 1, null);
            // 29 s is short of stage 1's 30 s, so the recipe is not complete; at 31 s it is
            // complete and the current stage stays 1, the last index.
            progress.stageProgresses[1].startTime = DateTime.UtcNow.AddSeconds(-29);
            Assert.Equal((1, false), (progress.GetCurrentStageNumber(craft), progress.IsCompleted(craft)));

            progress.stageProgresses[1].startTime = DateTime.UtcNow.AddSeconds(-31);
            Assert.Equal((1, CraftCondition.Completed, true), (progress.GetCurrentStageNumber(craft), progress.GetCondition(craft), progress.IsCompleted(craft)));
        }
    }
}
