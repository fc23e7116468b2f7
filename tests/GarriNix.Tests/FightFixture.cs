/*
 * Builds fights for the tests the way a caller does. A recording logger, a resolver over a fixed
 * GameConfig and a provider over a given skill and stance container feed FightFixture.
 * FightFixture turns Config's derived-stat rules into one shared stats provider and builds
 * players, mob units and a FightCore with a seeded Random. Fight returns a core whose two fighters
 * already have start stats. After each turn, Apply routes every result to its target, and Health
 * and HealthChange read the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.General;

namespace GarriNix.Tests
{
    /// <summary>The caller's logger: collects every message.</summary>
    public class TestLogger : ILogger
    {
        /// <summary>
        /// Messages and errors are kept apart: LogError fills only errors, while every other
        /// overload, whatever its level or context type, ends in messages.
        /// </summary>
        public readonly List<string> messages = new List<string>();
        public readonly List<string> errors = new List<string>();

        /// <summary>
        /// Each add happens under a lock on the list, so concurrent calls can't interleave their
        /// writes.
        /// </summary>
        public void Log(string message) { lock (messages) messages.Add(message); }
        public void LogImportant(string message) => Log(message);
        public void Log(Type context, string message) => Log(message);
        public void LogImportant(Type context, string message) => Log(message);
        public void LogError(Type context, string message, Exception e = null) { lock (errors) errors.Add(message); }
    }

    public class TestConfigResolver : IGameConfigResolver
    {
        public TestConfigResolver(GameConfig config) { GameConfig = config; }
        public GameConfig GameConfig { get; }
    }

    /// <summary>
    /// The caller's two fight component providers over a SkillStanceComponentsContainer: skill
    /// containers are found by info.name, stance hit containers by identificator.
    /// </summary>
    public class TestComponentProvider : IFightSkillComponentProvider, IFightStanceHitComponentProvider
    {
        public readonly SkillStanceComponentsContainer containers;

        public TestComponentProvider(SkillStanceComponentsContainer containers) { this.containers = containers; }

        public FightSkillContainer GetFightSkillComponentContainer(string identificator)
            => containers.skillContainers.FirstOrDefault(a => a.info?.name == identificator);

        /// <summary>A random container of that type (FightSkillContainer holds no infliction type).</summary>
        public FightSkillContainer GetRandomFightSkillComponentContainer(FightSkillComponentType type, FightSkillInflictionType inflictionType, Random random)
        {
            // Matches on type alone; inflictionType is ignored. With no match the method returns
            // null before drawing an index. Otherwise Next(Count) picks from 0 to Count - 1, so 3
            // matches give index 0, 1 or 2.
            var all = containers.skillContainers.Where(a => a.type == type).ToList();
            return all.Count == 0 ? null : all[random.Next(all.Count)];
        }

        public FightStanceHitContainer GetFightStanceHitComponent(string identificator)
            => containers.stanceContainers.FirstOrDefault(a => a.identificator == identificator);
    }

    /// <summary>
    /// Builds the fight as a caller does. Derived stats (StrengthBased role) of Config():
    /// HealthMax = Health = 100 + 10 Vit, PhysicalDefense = Vit, ManaMax = 50 + 5 Int,
    /// MagicAttack = 2 Int, MagicDefence = Int, PhysicalAttack = 2 Str,
    /// CriticalHitMultiplierPercentage = 0.5, CriticalHitChance = EvasionChance = BlockChance = 0.01 Agi.
    /// </summary>
    public static class FightFixture
    {
        /// <summary>
        /// Static and shared by every test, so its lists collect messages from all of them.
        /// </summary>
        public static readonly TestLogger Logger = new TestLogger();
        /// <summary>
        /// Built once from Config(); players, mobs, cores and Apply all use this same instance.
        /// </summary>
        public static readonly FightStatsGenerationProvider Stats = StatsProvider(Config());

        public static GameConfig Config()
        {
            var config = new GameConfig();
            // Each entry makes a basic stat drive its dependent stats as initial + multiplier ×
            // basic; for example, Vitality 10 gives HealthMax 100 + 10 × 10 = 200, and
            // Intelligence 10 gives ManaMax 50 + 5 × 10 = 100.
            config.botConfig.unitStatsConfig.basicStatsInfo = new List<BasicStatInfo>
            {
                Basic(StatCategory.Vitality, (StatCategory.HealthMax, 100, 10), (StatCategory.Health, 100, 10), (StatCategory.PhysicalDefense, 0, 1)),
                Basic(StatCategory.Intelligence, (StatCategory.ManaMax, 50, 5), (StatCategory.Mana, 50, 5), (StatCategory.MagicAttack, 0, 2),
                    (StatCategory.MagicDefence, 0, 1)),
                Basic(StatCategory.Strength, (StatCategory.PhysicalAttack, 0, 2), (StatCategory.CriticalHitMultiplierPercentage, 0.5, 0)),
                Basic(StatCategory.Agility, (StatCategory.CriticalHitChance, 0, 0.01), (StatCategory.EvasionChance, 0, 0.01), (StatCategory.BlockChance, 0, 0.01)),
            };
            return config;
        }

        /// <summary>
        /// Each dependency stores its multiplier under UnitRole.StrengthBased only; no other role
        /// gets an entry here.
        /// </summary>
        static BasicStatInfo Basic(StatCategory basic, params (StatCategory stat, double initial, double multiplier)[] dependent)
        {
            var info = new BasicStatInfo { category = basic };
            foreach (var d in dependent)
            {
                var dep = new DependendStatInfo { category = d.stat, initialValue = d.initial };
                dep.dependencyMultipliers[UnitRole.StrengthBased] = d.multiplier;
                info.dependendStats.Add(dep);
            }
            return info;
        }

        public static FightStatsGenerationProvider StatsProvider(GameConfig config)
            => new FightStatsGenerationProvider(new TestConfigResolver(config), Logger);

        /// <summary>
        /// One provider answers both skill and stance lookups, and an empty container is used when
        /// none is given. The fixed seed, 1 by default, makes the random rolls repeat from run to
        /// run.
        /// </summary>
        public static FightCore Core(SkillStanceComponentsContainer containers = null, int seed = 1, ILogger logger = null)
        {
            var provider = new TestComponentProvider(containers ?? new SkillStanceComponentsContainer());
            return new FightCore(logger ?? Logger, new Random(seed), provider, provider, Stats);
        }

        /// <summary>
        /// Strength, intelligence and vitality default to 10 and agility to 0, so the agility-based
        /// chances (critical hit, evasion, block) start at 0.01 × 0 = 0.
        /// </summary>
        public static BasicStats BasicStats(double strength = 10, double agility = 0, double intelligence = 10, double vitality = 10)
            => new BasicStats(new List<Stat>
            {
                new Stat(StatCategory.Vitality, vitality), new Stat(StatCategory.Agility, agility),
                new Stat(StatCategory.Intelligence, intelligence), new Stat(StatCategory.Strength, strength)
            });

        public static PlayerFightData Player(List<Item> equippedItems, BasicStats stats = null, string id = "player")
        {
            // The same id is given to the hero and to the fight data, so results targeted at it
            // reach this player in Apply.
            var hero = new CommonHeroInformation(id, new HeroLookComponent { gender = Gender.Male }, stats ?? BasicStats());
            return new PlayerFightData(hero, id, 1, equippedItems, Stats);
        }

        /// <summary>A mob unit item: look, stats, info (uniqueId = id) and an inventory holding the items.</summary>
        public static Item MobUnit(BasicStats stats = null, string id = "mob", params Item[] items)
        {
            var unit = new Item(id, Common.Items.Enums.ItemCategory.Unit);
            var inventory = new InventoryComponent();
            inventory.inventory.items.AddRange(items);
            unit.AddComponent(new MobLookComponent(), new UnitStatsComponent { stats = stats ?? BasicStats() },
                new MobInfoComponent { level = 1, uniqueId = id }, inventory);
            return unit;
        }

        public static MobFightData Mob(Item unit) => new MobFightData(unit, Stats);

        /// <summary>Hands each fighter the results that target it, as a fight session does.</summary>
        public static void Apply(FightTurnResult turn, params IFightable[] fighters)
        {
            // A fighter receives only the results whose target equals its identifier; results
            // aimed at anyone not passed in are dropped.
            foreach (var fighter in fighters)
                fighter.ApplyResults(turn.results.Where(a => a.target == fighter.GetIdentifier()).ToList(), Stats);
        }

        /// <summary>
        /// Reads current Health from the fighter's fight stats, not HealthMax.
        /// </summary>
        public static double Health(IFightable fighter) => fighter.GetCurrentFightStats().GetValue(StatCategory.Health);

        /// <summary>The sum of the turn's Health changes on that target.</summary>
        public static double HealthChange(FightTurnResult turn, string target)
            => turn.results.Where(a => a.target == target && a.statChange?.affectedStat == StatCategory.Health).Sum(a => a.statChange.difference);

        /// <summary>A core, a player with the items (and agility) and a "mob" of the same basic stats, at full health.</summary>
        public static (FightCore core, PlayerFightData player, MobFightData mob) Fight(List<Item> equippedItems, double agility = 0,
            SkillStanceComponentsContainer containers = null)
        {
            // Player and mob get the same basic stats and agility, so only the player's items set
            // them apart.
            var core = Core(containers);
            var player = Player(equippedItems, BasicStats(agility: agility));
            var mob = Mob(MobUnit(BasicStats(agility: agility)));
            // Start stats are set before the tuple is returned, so a test can run turns at once
            // against fighters at full health.
            core.SetupFightablesStartStats(new List<IFightable> { player, mob });
            return (core, player, mob);
        }
    }
}
