/*
 * Builds skill items and effect containers and runs them through a fight core to check over-time
 * effects. A damage effect is attached to the target by the first use without hurting it. It is
 * then due for exactly one tick and held back until its repeat interval passes. A passive buff
 * changes a stat while active and is returned for removal once its duration has passed, while an
 * endless effect stays. Each item lists its own id as its effect id, and the container gets the
 * same name, which is how the tests pair them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Active;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.FightSystem.OvertimeEffects;
using Xunit;

namespace GarriNix.Tests
{
    public class OverTimeEffectsTests
    {
        /// <summary>A skill item that applies the skill container of the same name.</summary>
        internal static Item Skill(string id)
        {
            var skill = new Item(id, ItemCategory.Skill) { identifier = id };
            skill.AddComponent(new FightSkillComponentsContainer { fightEffectIds = new List<string> { id } });
            return skill;
        }

        /// <summary>
        /// Wraps the given components into a single Normal skill container named by id, from which
        /// the fixture core is built.
        /// </summary>
        internal static SkillStanceComponentsContainer Containers(string id, params FightDataComponent[] components)
        {
            var containers = new SkillStanceComponentsContainer();
            containers.skillContainers.Add(new FightSkillContainer
            {
                type = FightSkillComponentType.Normal, info = new EffectContainerInfo { name = id },
                fightComponents = components.ToList()
            });
            return containers;
        }

        /// <summary>
        /// A flat point change to one stat, with no damage type unless one is given.
        /// </summary>
        static FightStatChange Point(StatCategory stat, double amount, DamageType damageType = DamageType.None)
            => new FightStatChange { changeType = ChangeStatType.Point, affectedStat = stat, amount = amount, damageType = damageType };

        [Fact]
        public void DamageOverTimeSkillTicksOncePerRepeat()
        {
            var poison = Skill("poison");
            // Chance 1 makes the effect apply every time. It lasts 60 seconds, repeats every 5,
            // and its attack carries a zero point change, adding nothing to the attacker's own
            // physical attack.
            var core = FightFixture.Core(Containers("poison", new ActiveOverTimeEffectComponent
            {
                identificator = "poison", useChance = 1, durationInSeconds = 60, repeateRateInSeconds = 5,
                activeComponent = new ActiveFightComponent
                    { actionType = ComponentFightActionType.BasicAttack, fightStatChange = Point(StatCategory.PhysicalAttack, 0, DamageType.Physical) }
            }));
            var player = FightFixture.Player(new List<Item> { poison });
            var mob = FightFixture.Mob(FightFixture.MobUnit());
            var fighters = new List<IFightable> { player, mob };

            // The first use only attaches the effect, so the mob's health stays at its full 200.
            FightFixture.Apply(core.GetItemUseResult(player, new List<IFightable> { mob }, poison), player, mob);
            Assert.Equal(200, FightFixture.Health(mob));
            Assert.Single(mob.GetOverTimeEffects().effects);

            // Right after the first use the effect is already due, so the checker returns one
            // entry owned by the mob.
            var ready = OverTimeEffectsChecker.GetFightablesOverTimeEffects(fighters);
            Assert.Same(mob, Assert.Single(ready).owner);
            var tick = core.GetRepeatableOverTimeEffectsUseResult(ready);
            // PhysicalAttack 20 against PhysicalDefense 10: 20 * (1 - 10 / 30).
            var damage = Assert.Single(tick.results, a => a.statChange?.affectedStat == StatCategory.Health);
            // 20 * 2/3 ≈ 13.33 health lost, carried as a negative difference.
            Assert.Equal(-20 * 2 / 3.0, damage.statChange.difference, 6);
            FightFixture.Apply(tick, player, mob);
            Assert.Equal(200 - 20 * 2 / 3.0, FightFixture.Health(mob), 6);

            // The repeat date is now set, so nothing repeats before repeateRateInSeconds.
            Assert.Empty(OverTimeEffectsChecker.GetFightablesOverTimeEffects(fighters));
        }
            [Fact]
        public void PassiveEffectChangesAStatUntilItIsRemovedWhenOver()
        {
            var shield = Skill("shield");
            // A 10-second buff that adds 5 points of physical defense to the user.
            var core = FightFixture.Core(Containers("shield", new PassiveOvertimeEffectComponent
            {
                identificator = "shield", type = OverTimeEffectType.Buff, useChance = 1, durationInSeconds = 10,
                fightStatChanges = new List<FightStatChange> { Point(StatCategory.PhysicalDefense, 5) }
            }));
            var player = FightFixture.Player(new List<Item> { shield });
            var self = new List<IFightable> { player };

            FightFixture.Apply(core.GetItemUseResult(player, self, shield), player);
            var effect = Assert.Single(player.GetOverTimeEffects().effects);
            // Base physical defense 10 plus the buff's 5.
            Assert.Equal(15, core.GetFightStat(player, StatCategory.PhysicalDefense, DamageType.None));
            // Nothing has expired yet, so the sweep returns no results.
            Assert.Empty(core.RemoveExpiredOvertimeEffects(player).results);

            // Backdating the use by the full 10-second duration makes the buff count as over: the
            // stat reads 10 again even before the effect is removed.
            effect.useDate = DateTime.UtcNow.AddSeconds(-10);
            Assert.Equal(10, core.GetFightStat(player, StatCategory.PhysicalDefense, DamageType.None));
            // An endless effect with no use date must survive the expiry sweep.
            player.GetOverTimeEffects().effects.Add(new OverTimeEffect { identificator = "aura", endless = true, fightActions = new List<FightActionBase>() });
            var expired = core.RemoveExpiredOvertimeEffects(player);
            // Only the backdated buff is returned, as an effect change that points at the same
            // object.
            Assert.Same(effect, Assert.Single(expired.results).effectChange.effectToRemove);
            FightFixture.Apply(expired, player);
            Assert.Equal("aura", Assert.Single(player.GetOverTimeEffects().effects).identificator);
        }
    }
}
