/*
 * Tests item use in the fight system: FightItemsChecker's usability rules, the intent turn that
 * charges cost and starts cooldown, healing, HealthMax changes from passives and overtime buffs, a
 * damage skill with a random burn, and stance hits. Each test builds a fight with
 * FightFixture.Fight from the items and, where needed, skill and stance containers. It takes a
 * turn result from the core and applies it with FightFixture.Apply before reading stats. Items are
 * shared objects, so setting a component field such as count or useDate directly changes what the
 * checker sees next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Component.Fight.ActiveCustom;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Items;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.FightSystem.OvertimeEffects;
using GarriNix.FightSystem.Test;
using Xunit;

namespace GarriNix.Tests
{
    public class SkillUseTests
    {
        /// <summary>
        /// Looks the item up by identifier among the author's items and checks it with the
        /// fixture's logger and stats.
        /// </summary>
        static bool Usable(IFightable author, Item item)
            => FightItemsChecker.ItemIsUsableByFightable(author, item.identifier, FightFixture.Logger, FightFixture.Stats);

        /// <summary>
        /// Writes straight into the fighter's current fight stats, bypassing any turn, to set up
        /// mana and health preconditions.
        /// </summary>
        static void SetStat(IFightable fighter, StatCategory stat, double value) => fighter.GetCurrentFightStats().SetStat(stat, value);

        [Fact]
        public void AnItemIsRefusedToTheDeadWithoutCountWithoutManaOrOnCooldown()
        {
            var skill = FightTestDataProvider.GetFireIdolNew();   // costs 10 mana points
            var potion = FightTestDataProvider.GetSmallHealingPotion();
            var (_, player, _) = FightFixture.Fight(new List<Item> { skill, potion });

            Assert.False(Usable(player, skill));                   // mana 0
            SetStat(player, StatCategory.Mana, 10);
            Assert.True(Usable(player, skill));
            Assert.False(Usable(player, potion));                  // health is full
            SetStat(player, StatCategory.Health, 150);
            Assert.True(Usable(player, potion));
            // An identifier the player does not hold is refused.
            Assert.False(FightItemsChecker.ItemIsUsableByFightable(player, "not_held", FightFixture.Logger, FightFixture.Stats));

            potion.GetComponent<CountableComponent>().count = 0;
            Assert.False(Usable(player, potion));
            // A useDate of now puts the skill on cooldown. With useDate three seconds back it is
            // usable again, so its cooldown here is at most 3 s.
            skill.GetComponent<CooldownComponent>().useDate = DateTime.UtcNow;
            Assert.False(Usable(player, skill));
            skill.GetComponent<CooldownComponent>().useDate = DateTime.UtcNow.AddSeconds(-3);
            Assert.True(Usable(player, skill));

            // Zero health refuses even a skill that passes the mana and cooldown checks.
            SetStat(player, StatCategory.Health, 0);
            Assert.False(Usable(player, skill));
        }

        [Fact]
        public void TheIntentChargesTheCostStartsTheCooldownAndTakesAPotionFromItsStack()
        {
            var skill = FightTestDataProvider.GetFireIdolNew();      // 10 mana points
            var bolt = FightTestDataProvider.GetElectricBolt();      // 0.25 of ManaMax (100)
            var potion = FightTestDataProvider.GetHealingPotion();   // a stack of 5
            var (core, player, mob) = FightFixture.Fight(new List<Item> { skill, bolt, potion });
            SetStat(player, StatCategory.Mana, 60);
            SetStat(player, StatCategory.Health, 150);

            // Mana starts at 60. The fire idol costs 10 (leaving 50), the bolt costs 0.25 ×
            // ManaMax 100 = 25 (leaving 25), and the potion costs no mana, so 25 remains.
            foreach (var (item, mana) in new[] { (skill, 50.0), (bolt, 25.0), (potion, 25.0) })
            {
                var intent = core.GetItemUseIntentResult(player, item);
                Assert.Equal(FightTurnType.ItemIntent, intent.type);
                // Exactly one result in the intent carries an itemChange, and it names the item
                // being used.
                Assert.Equal(item.identifier, intent.results.Single(a => a.itemChange != null).itemChange.itemIdentificator);
                FightFixture.Apply(intent, player, mob);

                Assert.Equal(mana, player.GetCurrentFightStats().GetValue(StatCategory.Mana), 6);
                // Each item is refused right after its own intent has been applied.
                Assert.False(Usable(player, item));
            }

            // The potion's stack of 5 lost one to its intent.
            Assert.Equal(4, potion.GetComponent<CountableComponent>().count);
        }

        [Fact]
        public void APotionHealsItsUserUpToHealthMax()
        {
            var small = FightTestDataProvider.GetSmallHealingPotion();   // 5 points
            var great = FightTestDataProvider.GetHealingPotion();        // 50 x HealthMax
            var (core, player, _) = FightFixture.Fight(new List<Item> { small, great });
            SetStat(player, StatCategory.Health, 150);

            // From 150, the small potion adds 5 to reach 155. The great potion's 50 × HealthMax is
            // clamped to HealthMax 200.
            foreach (var (potion, health) in new[] { (small, 155.0), (great, 200.0) })
            {
                // The user is its own and only target.
                var turn = core.GetItemUseResult(player, new List<IFightable> { player }, potion);
                FightFixture.Apply(turn, player);
                Assert.Equal(FightTurnType.ItemUsed, turn.type);
                Assert.Equal(health, FightFixture.Health(player), 6);
            }
        }

        [Fact]
        public void ASelfUsedPotionCountsTheUsersPassivesOnce()
        {
            var amulet = new Item("amulet", ItemCategory.Amulet) { identifier = "amulet" };
            amulet.AddComponent(new PassiveFightComponent { fightStatChange = new FightStatChange { changeType = ChangeStatType.Point, affectedStat = StatCategory.HealthMax, amount = 20 } });
            var potion = new Item("potion", ItemCategory.Potion) { identifier = "potion" };
            potion.AddComponent(new ActiveFightComponent { actionType = ComponentFightActionType.Heal, needsToBeUsed = true,
                fightStatChange = new FightStatChange { amount = 0.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.Health } });
            // The shield's container holds a one-minute +20 HealthMax buff with useChance 1. It
            // stacks with the amulet's passive +20.
            var shield = OverTimeEffectsTests.Skill("shield");
            var containers = OverTimeEffectsTests.Containers("shield", new PassiveOvertimeEffectComponent { identificator = "shield",
                type = OverTimeEffectType.Buff, useChance = 1, durationInSeconds = 60,
                fightStatChanges = new List<FightStatChange> { new FightStatChange { changeType = ChangeStatType.Point, affectedStat = StatCategory.HealthMax, amount = 20 } } });
            var (core, player, _) = FightFixture.Fight(new List<Item> { amulet, potion, shield }, containers: containers);
            // The shield is used before health is set, so its buff is already on the player when
            // the potion is drunk.
            FightFixture.Apply(core.GetItemUseResult(player, new List<IFightable> { player }, shield), player);
            SetStat(player, StatCategory.Health, 100);

            // HealthMax 200 + 20 (amulet) + 20 (shield): 30 % of 240.
            FightFixture.Apply(core.GetItemUseResult(player, new List<IFightable> { player }, potion), player);
            // 100 + 0.3 × 240 = 172. If the amulet's 20 were counted twice, HealthMax would be 260
            // and health 178.
            Assert.Equal(172, FightFixture.Health(player), 6);
        }

        [Fact]
        public void ADamageSkillLowersTheTargetsHealthAndPutsItsRandomBurnOnIt()
        {
            // fireidol: "fireidol_normal" hits for 1.3 x MagicAttack; "fire_idol_burn" adds a random
            // damage-over-time container, which hits once more and leaves a burn for 4 s.
            var hit = new ActiveFightComponent { needsToBeUsed = true, actionType = ComponentFightActionType.BasicPercentageAttack,
                fightStatChange = new FightStatChange { amount = 1.3, changeType = ChangeStatType.Percentage, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Fire } };
            var burn = new ActiveOverTimeEffectComponent { needsToBeUsed = true, identificator = "burn", type = OverTimeEffectType.Buff, repeateRateInSeconds = 1,
                durationInSeconds = 3, useChance = 1, activeComponent = hit };
            // Three containers: the normal hit, the normal container that adds a random DOT, and
            // the Critical "random_burn" container holding the hit and the burn effect.
            var containers = new SkillStanceComponentsContainer();
            containers.skillContainers.Add(Container("fireidol_normal", FightSkillComponentType.Normal, hit));
            containers.skillContainers.Add(Container("fire_idol_burn", FightSkillComponentType.Normal, new AddRandomDamageOverTimeEffect
                { needsToBeUsed = true, useChance = 1, type = FightSkillComponentType.Critical, inflictionType = FightSkillInflictionType.DamageDOT, durationInSeconds = 4 }));
            containers.skillContainers.Add(Container("random_burn", FightSkillComponentType.Critical, hit, burn));
            var skill = FightTestDataProvider.GetFireIdolNew();
            var (core, player, mob) = FightFixture.Fight(new List<Item> { skill }, containers: containers);

            var turn = core.GetItemUseResult(player, new List<IFightable> { mob }, skill);
            FightFixture.Apply(turn, player, mob);
            Assert.Equal(DamageType.Fire, hit.fightStatChange.damageType);

            // MagicAttack 20 x 1.3 = 26 against MagicDefence 10: 26 x 26 / 36 per hit.
            Assert.Equal(200 - 2 * 26.0 * 26 / 36, FightFixture.Health(mob), 6);
            // The only effect on the mob is the burn. Its duration is 4, the
            // AddRandomDamageOverTimeEffect's value, not the burn component's own 3.
            var effect = Assert.IsType<ActiveOverTimeEffect>(mob.GetOverTimeEffects().effects.Single());
            Assert.Equal(("burn", 4.0), (effect.identificator, effect.durationInSeconds));
            Assert.Equal(200, FightFixture.Health(player));

            // A transform forces Cold on one turn's hits; the hit's own type stays Fire.
            containers.skillContainers[0].fightComponents.Insert(0, new TransformDamageType
                { needsToBeUsed = true, useChance = 1, targetDamageTypes = new List<DamageType> { DamageType.Cold } });
            core.GetItemUseResult(player, new List<IFightable> { mob }, skill);
            Assert.Equal(DamageType.Fire, hit.fightStatChange.damageType);
        }

        /// <summary>
        /// Wraps components in a named container of the given type.
        /// </summary>
        static FightSkillContainer Container(string name, FightSkillComponentType type, params FightDataComponent[] components)
            => new FightSkillContainer { type = type, info = new EffectContainerInfo { name = name }, fightComponents = components.ToList() };

        [Fact]
        public void AStanceChangeReplacesTheStanceWhoseHitsJoinTheAttacks()
        {
            // "di_falcon": on the first hit of each combo the stance adds a 10-point physical hit.
            var containers = new SkillStanceComponentsContainer();
            // hitNumber 1 with HitType.Outcoming ties this container to the first outgoing hit of
            // a combo.
            containers.stanceContainers.Add(new FightStanceHitContainer
            {
                identificator = "di_falcon", hitNumber = 1, type = HitType.Outcoming,
                fightComponents = new List<FightDataComponent>
                {
                    new ActiveFightComponent { actionType = ComponentFightActionType.BasicAttack,
                        fightStatChange = new FightStatChange { amount = 10, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical } }
                }
            });
            var stance = FightTestDataProvider.RepstaDiFalcone();
            var (core, player, mob) = FightFixture.Fight(new List<Item> { stance }, containers: containers);

            // Using the stance twice still leaves a single stance effect, so the second use
            // replaces the first instead of stacking.
            for (var i = 0; i < 2; i++)
                FightFixture.Apply(core.GetItemUseResult(player, new List<IFightable> { mob }, stance), player, mob);

            var current = player.GetOverTimeEffects().effects.Single();
            Assert.Equal((OverTimeEffectType.Stance, "reposta_di_falcone"), (current.type, current.identificator));

            // Unarmed (PhysicalAttack 20) against PhysicalDefense 10, plus the stance's 30-attack hit, on each target.
            var other = FightFixture.Mob(FightFixture.MobUnit(id: "other"));
            // A null item makes a plain attack on both targets.
            var attack = core.GetItemUseResult(player, new List<IFightable> { mob, other }, null);
            foreach (var target in new[] { "mob", "other" })
                Assert.Equal(-(20.0 * 20 / 30 + 30.0 * 30 / 40), FightFixture.HealthChange(attack, target), 6);
        }
    }
}
