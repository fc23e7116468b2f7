/*
 * Runs attack turns between a fixture player and mob through FightCore.GetItemUseResult and checks
 * damage, random hit modifiers, combo progress, stance triggers and hit-based effects. Expected
 * damage is attack * attack / (attack + defence), worked out in the constants and inline numbers.
 * The Attack helper aims a basic attack at the mob and applies it unless told not to, so a test
 * can inspect many rolls without wearing the mob's health down.
 */
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Stats;
using GarriNix.FightSystem;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.FightSystem.Test;
using Xunit;

namespace GarriNix.Tests
{
    public class FightTurnTests
    {
        // Player (Str 10, Vit 10): PhysicalAttack 20, +8 from the one-hand weapon; mob PhysicalDefense 10.
        const double WeaponHit = 28.0 * 28 / 38, UnarmedHit = 20.0 * 20 / 30;

        /// <summary>
        /// A null item is a basic attack at the mob alone; with apply false the turn is returned
        /// without going through Apply.
        /// </summary>
        static FightTurnResult Attack(FightCore core, PlayerFightData player, MobFightData mob, bool apply = true)
        {
            var turn = core.GetItemUseResult(player, new List<IFightable> { mob }, null);
            if (apply)
                FightFixture.Apply(turn, player, mob);
            return turn;
        }

        /// <summary>
        /// Keeps only the stat changes aimed at the mob, skipping results that carry no statChange.
        /// </summary>
        static List<StatChange> MobChanges(FightTurnResult turn)
            => turn.results.Where(a => a.target == "mob" && a.statChange != null).Select(a => a.statChange).ToList();

        [Fact]
        public void AttackWithAWeaponOrUnarmedDealsDamageThatApplyResultsTakesOffTheTargetsHealth()
        {
            // The same checks run once with the weapon and once unarmed, each on a freshly built
            // fight.
            foreach (var (items, hit) in new[] { (new List<Item> { FightTestDataProvider.GetOneHandWeapon() }, WeaponHit), (new List<Item>(), UnarmedHit) })
            {
                var (core, player, mob) = FightFixture.Fight(items);
                Assert.Equal(200, FightFixture.Health(mob));

                var turn = Attack(core, player, mob);

                Assert.Equal(FightTurnType.AutoAttack, turn.type);
                Assert.Equal(-hit, FightFixture.HealthChange(turn, "mob"), 6);
                Assert.Equal(200 - hit, FightFixture.Health(mob), 6);
                // Attacking costs the attacker no health.
                Assert.Equal(200, FightFixture.Health(player));
            }
        }

        [Fact]
        public void NoAttackAgainstNoDefenceDealsNoDamage()
        {
            // Strength and Intelligence 0 against Vitality and Intelligence 0, unarmed and with a percentage attack skill.
            var idol = FightTestDataProvider.GetFireIdol();
            var core = FightFixture.Core();
            var player = FightFixture.Player(new List<Item> { idol }, FightFixture.BasicStats(strength: 0, intelligence: 0));
            var mob = FightFixture.Mob(FightFixture.MobUnit(FightFixture.BasicStats(intelligence: 0, vitality: 0)));
            // Both a basic attack and the idol skill must give exactly 0 even though attack and
            // defence are both zero.
            foreach (var item in new[] { null, idol })
                Assert.Equal(0, FightFixture.HealthChange(core.GetItemUseResult(player, new List<IFightable> { mob }, item), "mob"));
        }

        [Fact]
        public void BlockAndEvasionCancelTheHitAndACritAddsHalfOfIt()
        {
            // Agility 100: crit chance 0.25 (cap), evasion 0.55 (cap), block 0.38 (cap).
            var (core, player, mob) = FightFixture.Fight(new List<Item> { FightTestDataProvider.GetOneHandWeapon() }, agility: 100);
            // Counters for outcomes seen across the rolls; the final assertion needs each to
            // appear at least once.
            int evaded = 0, blocked = 0, crits = 0, plain = 0;
            // 60 unapplied rolls, so every roll starts from the mob's full health.
            for (var i = 0; i < 60; i++)
            {
                var changes = MobChanges(Attack(core, player, mob, apply: false));
                var health = changes.Where(a => a.affectedStat == StatCategory.Health).ToList();
                var crit = health.Where(a => a.damageModificator == DamageModificator.Critical).ToList();
                // An evade or block result comes with no health change at all.
                if (changes.Any(a => a.damageModificator == DamageModificator.Evasion || a.damageModificator == DamageModificator.Block))
                {
                    Assert.Empty(health);
                    evaded += changes.Count(a => a.damageModificator == DamageModificator.Evasion);
                    blocked += changes.Count(a => a.damageModificator == DamageModificator.Block);
                    continue;
                }

                // Otherwise the normal part is the full weapon hit, and a crit adds a separate
                // result of half of it, about -10.316.
                Assert.Equal(-WeaponHit, health.Single(a => a.damageModificator == DamageModificator.Normal).difference, 6);
                if (crit.Count == 0)
                    plain++;
                else
                    Assert.Equal(-WeaponHit * 0.5, crit.Single().difference, 6);
                crits += crit.Count;
            }

            Assert.True(evaded > 0 && blocked > 0 && crits > 0 && plain > 0, $"{evaded} {blocked} {crits} {plain}");
        }

        [Fact]
        public void EachAttackMovesTheAttackersComboOnAndCountsTheTargetsIncomingHits()
        {
            var (core, player, mob) = FightFixture.Fight(new List<Item> { FightTestDataProvider.GetOneHandWeapon() });
            // Male one-hand combo: five hits timed 0.02, 0.022, 0.023, 0.027, 0.04 s, then back to the first.
            var expectedTimes = new[] { 20, 22, 23, 27, 40, 20 };
            // Six attacks walk the five-hit combo once and wrap to the first hit, which is why the
            // index is i % 5 + 1.
            for (var i = 0; i < expectedTimes.Length; i++)
            {
                Assert.Equal(i % 5 + 1, player.GetComboInfo().CurrentHitIndex);
                // The apply time read before each attack is the current combo hit's time in
                // milliseconds.
                Assert.Equal(expectedTimes[i], core.GetApplyTimeInMilliseconds(player, null));
                // The mob's incoming count equals the attacks made so far.
                Assert.Equal(i, mob.GetComboInfo().IncomingHitsCount);
                Attack(core, player, mob);
            }

            Assert.Equal(6, mob.GetComboInfo().IncomingHitsCount);
            // The mob has only been hit, never attacked, so its own combo stays at the first hit.
            Assert.Equal(1, mob.GetComboInfo().CurrentHitIndex);
        }

        [Fact]
        public void AnIncomingStanceGroupFiresOnEveryNthHitTaken()
        {
            // On every 2nd hit the player takes, its stance adds PhysicalDefense 990.
            var containers = new SkillStanceComponentsContainer();
            containers.stanceContainers.Add(new FightStanceHitContainer
            {
                identificator = "di_falcon", hitNumber = 2, type = HitType.Incoming,
                fightComponents = new List<FightDataComponent> { new PassiveFightComponent
                    { fightStatChange = new FightStatChange { amount = 990, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalDefense } } }
            });
            // Using the stance item on the mob turns the stance on before the mob strikes back.
            var stance = FightTestDataProvider.RepstaDiFalcone();
            var (core, player, mob) = FightFixture.Fight(new List<Item> { stance }, containers: containers);
            FightFixture.Apply(core.GetItemUseResult(player, new List<IFightable> { mob }, stance), player, mob);

            // The mob's basic hits alternate: 400 / 30 ≈ 13.333 normally, and 400 / (20 + 1000) ≈
            // 0.392 on every second hit while defence is 10 + 990; the bonus is not kept for the
            // hit after.
            foreach (var hit in new[] { UnarmedHit, 20.0 * 20 / 1020, UnarmedHit, 20.0 * 20 / 1020 })
            {
                var turn = core.GetItemUseResult(mob, new List<IFightable> { player }, null);
                FightFixture.Apply(turn, player, mob);
                Assert.Equal(-hit, FightFixture.HealthChange(turn, "player"), 6);
            }
        }

        [Fact]
        public void AHitBasedEffectIsAddedFiresOnItsHitAndIsRemovedAfterItsLastHit()
        {
            // The "humilation" effect: on the wearer's 2nd outgoing hit it adds a 10-point physical hit;
            // it lasts 2 outgoing hits.
            var effect = new HitBasedComponent
            {
                needsToBeUsed = true, identificator = "humiliated", incomingHitAmount = 0, outcomingHitAmount = 2,
                fightHitComponents = new List<FightHitComponent>
                {
                    new FightHitComponent
                    {
                        // Fires on the wearer's second outgoing hit and adds an attack with 10
                        // extra PhysicalAttack.
                        hitNumber = 2, hitType = HitType.Outcoming,
                        fightComponents = new List<FightDataComponent>
                        {
                            new ActiveFightComponent { needsToBeUsed = true, actionType = ComponentFightActionType.BasicAttack,
                                fightStatChange = new FightStatChange { amount = 10, changeType = ChangeStatType.Point, affectedStat = StatCategory.PhysicalAttack, damageType = DamageType.Physical } }
                        }
                    }
                }
            };
            var containers = new SkillStanceComponentsContainer();
            // The container's name ties this effect to the skill item taken from
            // FightTestDataProvider.
            containers.skillContainers.Add(new FightSkillContainer { type = FightSkillComponentType.Normal, info = new EffectContainerInfo { name = "humilation" },
                fightComponents = new List<FightDataComponent> { effect } });
            var skill = FightTestDataProvider.GetHumilationNew();
            var (core, player, mob) = FightFixture.Fight(new List<Item> { FightTestDataProvider.GetOneHandWeapon(), skill }, containers: containers);

            var use = core.GetItemUseResult(player, new List<IFightable> { mob }, skill);
            FightFixture.Apply(use, player, mob);
            // Using the skill leaves exactly one hit-based effect on the player.
            var added = player.GetHitBasedEffects().hitBasedEffects.Single();
            Assert.Equal("humiliated", added.identificator);

            // Only the second attack carries the extra hit, computed with PhysicalAttack 28 + 10
            // against 10: 1444 / 48 ≈ 30.083 on top of the weapon hit.
            var hits = new[] { -WeaponHit, -WeaponHit - 38.0 * 38 / 48, -WeaponHit };
            for (var i = 0; i < hits.Length; i++)
            {
                Assert.Equal(hits[i], FightFixture.HealthChange(Attack(core, player, mob), "mob"), 6);
                // The outgoing count reads 2 after the first attack and 3 after the second.
                if (i < 2)
                    Assert.Equal(i + 2, added.currentOutcomingHitCount);
            }

            // After the third attack the effect is gone, and a fourth attack deals only the plain
            // weapon hit.
            Assert.Empty(player.GetHitBasedEffects().hitBasedEffects);
            Assert.Equal(-WeaponHit, FightFixture.HealthChange(Attack(core, player, mob), "mob"), 6);
        }
    }
}
