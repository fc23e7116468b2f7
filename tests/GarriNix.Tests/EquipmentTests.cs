/*
 * Tests equipping, unequipping, using and reward-time equipping through ItemJobs, which bundles
 * the player data, the context and the validation. Each action is first checked, then performed
 * through the context, then checked again to show the new state is refused or allowed. Equippable
 * makes an item that has only an equip component, and Place names the slot to equip into.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;
using Xunit;

namespace GarriNix.Tests
{
    public class EquipmentTests
    {
        private static Item Equippable(string id, ItemCategory category, EquipType equipType)
            => ItemJobs.Make(id, category, new EquipComponent { equipType = equipType });

        private static EquipData Place(string place) => new EquipData { placeToEquip = place };

        [Fact]
        public void AnItemIsEquippedAndUnequippedOnceEach()
        {
            var jobs = new ItemJobs(0);
            var sword = Equippable("sword", ItemCategory.Weapon, EquipType.Hero);
            // The sword is not yet in the inventory, so equipping it gives Error.
            Assert.Equal(ValidationResultCode.Error, jobs.Check(ValidateType.Equip, sword, Place("knight")));
            jobs.data.Inventory.AddToInventory(sword, 1);

            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Equip, sword, Place("knight")));
            jobs.context.Equip(sword, Place("knight"));
            Assert.Equal("knight", jobs.data.Inventory.TryGetItem("sword").GetComponent<EquipInfoComponent>().placeId);
            // A second equip of the same item gives AlreadyEquip, and after unequipping, a second
            // unequip gives AlredyUnEquip.
            Assert.Equal(ValidationResultCode.AlreadyEquip, jobs.Check(ValidateType.Equip, sword, Place("knight")));

            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.UnEquip, sword));
            jobs.context.UnEquip(sword);
            Assert.False(jobs.data.Inventory.IsEquip("sword"));
            Assert.Equal(ValidationResultCode.AlredyUnEquip, jobs.Check(ValidateType.UnEquip, sword));
        }

        [Fact]
        public void UsingSpendsTheCountAndAnExpiredBuffLeaves()
        {
            var jobs = new ItemJobs(0);
            var potion = Equippable("potion", ItemCategory.Potion, EquipType.PotionBelt);
            jobs.data.Inventory.AddToInventory(potion, 3);

            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Use, potion, 2));
            // Using 2 of the 3 potions leaves 1, so a second use of 2 gives DontHaveItem.
            jobs.context.Use(potion, 2);
            Assert.Equal(1, jobs.Count("potion"));
            Assert.Equal(ValidationResultCode.DontHaveItem, jobs.Check(ValidateType.Use, potion, 2));

            var buff = Equippable("buff", ItemCategory.Buff, EquipType.Buff);
            var otherBuff = Equippable("otherBuff", ItemCategory.Buff, EquipType.Buff);
            jobs.data.Inventory.AddToInventory(buff, 1);
            jobs.data.Inventory.AddToInventory(otherBuff, 1);
            // For a buff that is held but not equipped, the expiry check gives DontHaveItem. Once
            // the buff fills the speed slot, another buff is refused there with AlreadyEquip.
            Assert.Equal(ValidationResultCode.DontHaveItem, jobs.validation.CheckItemForBuffExpired("buff").validationResultCode);
            jobs.context.Equip(buff, Place("speed"));
            Assert.Equal(ValidationResultCode.AlreadyEquip, jobs.Check(ValidateType.Equip, otherBuff, Place("speed")));

            Assert.Equal(ValidationResultCode.Ok, jobs.validation.CheckItemForBuffExpired("buff").validationResultCode);
            // Using the equipped buff removes it, which clears the expiry check and frees the
            // speed slot for otherBuff.
            jobs.context.Use(buff, 1);
            Assert.Equal(ValidationResultCode.DontHaveItem, jobs.validation.CheckItemForBuffExpired("buff").validationResultCode);
            Assert.Equal(ValidationResultCode.Ok, jobs.Check(ValidateType.Equip, otherBuff, Place("speed")));
        }

        [Fact]
        public void RewardedBeltItemsAreEquippedIntoTheLowestFreeSlot()
        {
            var jobs = new ItemJobs(0);
            var first = Equippable("potion0", ItemCategory.Potion, EquipType.PotionBelt);
            jobs.data.Inventory.AddToInventory(first, 1);
            // Belt slot 0 is already taken before the rewards arrive.
            jobs.context.Equip(first, Place("0"));

            var rewards = new List<ItemCount>
            {
                new ItemCount(Equippable("sword", ItemCategory.Weapon, EquipType.Hero)),
                new ItemCount(Equippable("skill", ItemCategory.Skill, EquipType.SkillBelt)),
            };
            // Potions 1 to DefaultBeltSlots arrive, two of each. The expected places fill slots 1
            // to 3 in order and leave potion4 unequipped, so the test treats slot 3 as the belt's
            // last.
            for (var i = 1; i <= Inventory.DefaultBeltSlots; i++)
                rewards.Add(new ItemCount(Equippable("potion" + i, ItemCategory.Potion, EquipType.PotionBelt), 2));
            jobs.context.AddRewardItems(rewards);

            // Gives null when the item has no EquipInfoComponent, meaning it is not equipped.
            string PlaceOf(string id) => jobs.data.Inventory.TryGetItem(id).GetComponent<EquipInfoComponent>()?.placeId;
            // The Hero item is not equipped by the reward, while the SkillBelt item takes slot 0
            // of its own belt, apart from the potion belt.
            Assert.Null(PlaceOf("sword"));
            Assert.Equal("0", PlaceOf("skill"));
            Assert.Equal(new[] { "1", "2", "3", null }, new[] { PlaceOf("potion1"), PlaceOf("potion2"), PlaceOf("potion3"), PlaceOf("potion4") });
            // A reward that could not be equipped still keeps its count of 2.
            Assert.Equal(2, jobs.Count("potion4"));
        }
    }
}
