/*
 * Checks how fight stats come out of basic stats, equipment passives, damage types and the game
 * config, using fixture units where the unequipped player and mob each have 200 health. The Armor
 * helper turns a list of point bonuses into one item with a passive component per bonus. Equipment
 * only shows in health after SetupFightablesStartStats, while GetFightStat reads passives
 * directly; config-driven generation is tested through FightStatsGenerationProvider and
 * StatsHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight.Passive;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Mobs;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Actions;
using GarriNix.FightSystem.Actions.Result;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;
using Xunit;

namespace GarriNix.Tests
{
    public class FightStatsTests
    {
        /// <summary>An armor piece giving points to each stat.</summary>
        static Item Armor(params (StatCategory stat, double amount)[] bonuses)
        {
            var armor = new Item("armor", ItemCategory.Armor) { identifier = "armor" };
            // One PassiveFightComponent of Point type per bonus, so a single armor can raise
            // several stats at once.
            foreach (var bonus in bonuses)
                armor.AddComponent(new PassiveFightComponent
                    { fightStatChange = new FightStatChange { changeType = ChangeStatType.Point, affectedStat = bonus.stat, amount = bonus.amount } });
            return armor;
        }

        [Fact]
        public void StartStatsGiveHealthMaxWithEquipment()
        {
            // Vitality +2 raises HealthMax by 20, the point bonus by 30 more.
            var player = FightFixture.Player(new List<Item> { Armor((StatCategory.Vitality, 2), (StatCategory.HealthMax, 30)) });
            var mob = FightFixture.Mob(FightFixture.MobUnit());
            // Before setup the equipment is not counted yet and health is still the plain 200.
            Assert.Equal(200, FightFixture.Health(player));

            FightFixture.Core().SetupFightablesStartStats(new List<IFightable> { player, mob });
            Assert.Equal(250, FightFixture.Health(player));
            // A mob without items stays at 200 after the same setup.
            Assert.Equal(200, FightFixture.Health(mob));
        }

        [Fact]
        public void FightStatIsReadWithPassives()
        {
            var core = FightFixture.Core();
            var player = FightFixture.Player(new List<Item> { Armor((StatCategory.PhysicalAttack, 5)) });
            // 20 base plus the armor's 5 points gives 25; MagicDefence is untouched and reads its
            // base 10.
            Assert.Equal(25, core.GetFightStat(player, StatCategory.PhysicalAttack, DamageType.None));
            Assert.Equal(10, core.GetFightStat(player, StatCategory.MagicDefence, DamageType.None));
        }
        [Fact]
        public void AStatSetFromAnotherStaysApartFromIt()
        {
            var source = FightFixture.BasicStats();
            var copy = new BasicStats();
            copy.AddDefault();
            // SetStat reports success when taking its value from another stat.
            Assert.True(copy.SetStat(StatCategory.Strength, source.GetStat(StatCategory.Strength)));
            source.SetStat(StatCategory.Strength, 30.0);
            source.GetStat(StatCategory.Strength).value.GetModifications()[new Item("ring", ItemCategory.Ring)] = new ModificationValues { pointValue = 5 };
            // Changing the source afterwards, both its value and its item modifications, leaves
            // the copy at the 10 it took.
            Assert.Equal(10, copy.GetValue(StatCategory.Strength));
        }

        [Fact]
        public void ADamageTypedPassiveCountsForItsTypeOnly()
        {
            var ring = new Item("ring", ItemCategory.Ring) { identifier = "ring" };
            ring.AddComponent(new PassiveFightComponent { fightStatChange = new FightStatChange
                { changeType = ChangeStatType.Point, affectedStat = StatCategory.MagicAttack, damageType = DamageType.Fire, amount = 6 } });
            var core = FightFixture.Core();
            var player = FightFixture.Player(new List<Item> { ring });
            // A Fire-typed bonus only counts when Fire is asked for: 20 + 6 = 26 for Fire, plain
            // 20 for Cold.
            Assert.Equal(26, core.GetFightStat(player, StatCategory.MagicAttack, DamageType.Fire));
            Assert.Equal(20, core.GetFightStat(player, StatCategory.MagicAttack, DamageType.Cold));
        }

        [Fact]
        public void AMobKeepsItsEquipmentsHealthMaxAfterAHit()
        {
            var (core, player, _) = FightFixture.Fight(new List<Item>());
            var mob = FightFixture.Mob(FightFixture.MobUnit(items: Armor((StatCategory.HealthMax, 60))));
            core.SetupFightablesStartStats(new List<IFightable> { mob });
            // 200 plus the 60 from the mob's armor once setup has run.
            Assert.Equal(260, FightFixture.Health(mob));

            // Unarmed: PhysicalAttack 20 against PhysicalDefense 10.
            FightFixture.Apply(core.GetItemUseResult(player, new List<IFightable> { mob }, null), player, mob);
            // Damage follows attack * attack / (attack + defence) = 400 / 30 ≈ 13.333, and it is
            // taken from the raised 260, so the mob does not fall back to 200; compared to six
            // decimals.
            Assert.Equal(260 - 20.0 * 20 / 30, FightFixture.Health(mob), 6);
        }

            [Fact]
        public void ApplyTimeOfAnAttackAndOfAnItem()
        {
            var core = FightFixture.Core();
            var mob = FightFixture.Mob(FightFixture.MobUnit());
            var potion = new Item("potion", ItemCategory.Potion);
            // A null item means a mob's basic attack at 500 ms; an item without a UseComponent
            // takes no time.
            Assert.Equal(500, core.GetApplyTimeInMilliseconds(mob, null));
            Assert.Equal(0, core.GetApplyTimeInMilliseconds(mob, potion));
            potion.AddComponent(new UseComponent { useTimeInSeconds = 1.2509 });
            // 1.2509 s is 1250.9 ms and comes out as 1250, so the fraction of a millisecond is
            // dropped, not rounded.
            Assert.Equal(1250, core.GetApplyTimeInMilliseconds(mob, potion));

            // Every mob's hit lands before the hit ends.
            foreach (var look in Enum.GetValues<MobLookType>())
            {
                // A fresh unit per look type, so each check sees only that look's combo.
                var unit = FightFixture.MobUnit();
                unit.GetComponent<MobLookComponent>().mobType = look;
                var combo = FightFixture.Mob(unit).GetComboInfo();
                Assert.True(combo.CurrentHitTimeInSeconds <= combo.CurrentHitEndtimeInSeconds, look.ToString());
            }
        }

        [Fact]
        public void StatsAreGeneratedByRoleFromTheGameConfig()
        {
            var config = new GameConfig();
            // HealthMax starts at 100 and gains per Vitality point 10 for StrengthBased and 20 for
            // VitalityBased units.
            var healthMax = new DependendStatInfo { category = StatCategory.HealthMax, initialValue = 100 };
            healthMax.dependencyMultipliers[UnitRole.StrengthBased] = 10;
            healthMax.dependencyMultipliers[UnitRole.VitalityBased] = 20;
            config.botConfig.unitStatsConfig.basicStatsInfo.Add(new BasicStatInfo
                { category = StatCategory.Vitality, dependendStats = { healthMax } });
            var logger = new TestLogger();
            var provider = new FightStatsGenerationProvider(new TestConfigResolver(config), logger);
            var basic = FightFixture.BasicStats(vitality: 10);

            var vitalityBased = provider.GenerateFightStats(basic, UnitRole.VitalityBased);
            // Vitality 10 as VitalityBased: 100 + 10 * 20 = 300, and Health starts at that
            // maximum.
            Assert.Equal(300, vitalityBased.GetStat(StatCategory.HealthMax).GetValue());
            Assert.Equal(300, vitalityBased.GetStat(StatCategory.Health).GetValue());
            // Mana has no config entry here and comes out as 0, while Vitality keeps its basic 10.
            Assert.Equal(0, vitalityBased.GetStat(StatCategory.Mana).GetValue());
            Assert.Equal(10, vitalityBased.GetStat(StatCategory.Vitality).GetValue());
            // The same unit as StrengthBased: 100 + 10 * 10 = 200.
            Assert.Equal(200, provider.GenerateFightStats(basic, UnitRole.StrengthBased).GetStat(StatCategory.HealthMax).GetValue());
            // Roles the config covers log no multiplier error.
            Assert.DoesNotContain(logger.errors, a => a.Contains("multiplier"));
            // A role the config leaves out gets the initial value and an error.
            Assert.Equal(100, provider.GenerateFightStats(basic, UnitRole.AgilityBased).GetStat(StatCategory.HealthMax).GetValue());
            Assert.Contains(logger.errors, a => a.Contains("AgilityBased"));

            // All stats with equipment: basic first, derived always StrengthBased, None left out.
            var all = StatsHelper.CalculateAllStats(basic, new List<Item> { Armor((StatCategory.Vitality, 2), (StatCategory.HealthMax, 5)) }, provider);
            // The first four entries follow the order of StatsStaticInformation.basicCategories.
            Assert.Equal(StatsStaticInformation.basicCategories, all.Take(4).Select(a => a.statCategory));
            Assert.Equal(12, all.Single(a => a.statCategory == StatCategory.Vitality).GetValue());
            // Vitality 10 + 2 = 12, so HealthMax is 100 + 12 * 10 = 220 as StrengthBased, plus the
            // armor's 5 points = 225.
            Assert.Equal(225, all.Single(a => a.statCategory == StatCategory.HealthMax).GetValue());
            Assert.DoesNotContain(all, a => a.statCategory == StatCategory.None);
        }
    }
}
