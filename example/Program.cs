/*
 * Runs one sample fight and one sample purchase against the library. Main builds a stats generator
 * from a hand-made GameConfig and a FightCore that shares it. It then sets up a hero from basic
 * stats and two test items, and a wolf built as a unit item. The two take turns attacking; each
 * stat change is printed and each result is routed to its target until one side's health falls to
 * 0 or below. Afterwards it checks a purchase of two potions against a fresh ItemData, buys only
 * if the check returns Ok, and prints the pouch and potion count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Component.Fight;
using GarriNix.Common.Items.Component.Fight.Base;
using GarriNix.Common.Items.Craft;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Level;
using GarriNix.Common.Money;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Core;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.FightSystem.Test;
using GarriNix.General;
using ItemValidation = GarriNix.Common.Items.Validation.Validation;

namespace GarriNix.Example
{
    /// <summary>
    /// A caller's part: a console logger, the fight component providers, a game config and the
    /// player's item data. The game itself runs in the library.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var logger = new ConsoleLogger();
            // One ComponentProviders object serves as both the skill and the stance provider,
            // since it implements both interfaces.
            var providers = new ComponentProviders(new SkillStanceComponentsContainer());
            var stats = new FightStatsGenerationProvider(new ConfigResolver(Config()), logger);
            // The fixed seed makes FightCore's random draws repeat from run to run, so the printed
            // fight is the same each time.
            var core = new FightCore(logger, new Random(7), providers, providers, stats);

            var hero = new PlayerFightData(new CommonHeroInformation("hero", new HeroLookComponent(), Basic(12, 12)), "hero", 1,
                new List<Item> { FightTestDataProvider.GetSword(), FightTestDataProvider.GetArmor() }, stats);
            var mobUnit = new Item("wolf", ItemCategory.Unit);
            mobUnit.AddComponent(new MobLookComponent(), new UnitStatsComponent { stats = Basic(8, 8) },
                new MobInfoComponent { level = 1, uniqueId = "wolf" }, new InventoryComponent());
            var mob = new MobFightData(mobUnit, stats);
            var fighters = new List<IFightable> { hero, mob };
            // Runs once, before the loop first reads any fighter's health.
            core.SetupFightablesStartStats(fighters);

            // Both healths are checked before every turn, so the loop stops right after the turn
            // in which either fighter reaches 0 or below.
            for (var turn = 1; Health(hero) > 0 && Health(mob) > 0; turn++)
            {
                // Odd turns belong to the hero and even turns to the wolf, so the hero strikes
                // first. The cast gives the two branches, which are of different types, a common
                // type.
                var author = turn % 2 == 1 ? (IFightable)hero : mob;
                // The targets are every fighter except the author.
                var result = core.GetItemUseResult(author, fighters.Where(a => a != author).ToList(), null);
                Console.WriteLine($"turn {turn}: {author.GetName()} attacks");
                // Only results that carry a stat change are printed. The format keeps the sign and
                // up to two decimals, so 7.5 prints as "+7.5" and -12 as "-12".
                foreach (var change in result.results.Where(a => a.statChange != null))
                    Console.WriteLine($"  {change.target} {change.statChange.affectedStat} {change.statChange.difference:+0.##;-0.##}");
                // Every fighter, the author included, receives just the results whose target
                // matches its identifier. This happens after printing, so the printed health shows
                // the state after the turn.
                foreach (var fighter in fighters)
                    fighter.ApplyResults(result.results.Where(a => a.target == fighter.GetIdentifier()).ToList(), stats);
                Console.WriteLine($"  health: hero {Health(hero):0.##}, wolf {Health(mob):0.##}");
            }
            // The hero wins only if its health is still above 0; if both fell, the wolf is named.
            Console.WriteLine(Health(hero) > 0 ? "the hero wins" : "the wolf wins");

            var data = new ItemData();
            var context = new ItemContext(data, logger);
            // The identifier is set so that the later GetCountOfItem("potion") finds the held
            // entry, because the inventory matches entries by identifier.
            var potion = new Item("Potion", ItemCategory.Potion) { identifier = "potion" };
            potion.AddComponent(new BuyComponent { currencyContainers = new List<CurrencyContainer> { new CurrencyContainer(CurrencyType.Gold, 30) } });
            var check = new ItemValidation(context, new GameConfig(), logger).Validate(ValidateType.Buy, potion, 2);
            Console.WriteLine($"buy 2 potions: {check.validationResultCode}");
            // Validation and purchase are separate calls; the purchase happens only when the check
            // returns Ok.
            if (check.validationResultCode == ValidationResultCode.Ok)
                context.BuyItem(potion, 2);
            Console.WriteLine($"pouch: {string.Join(", ", data.Pouch.itemList.Select(a => $"{a.currencyType} {a.Available}"))}; potions held: {data.Inventory.GetCountOfItem("potion")}");
        }

        static double Health(IFightable fighter) => fighter.GetCurrentFightStats().GetValue(StatCategory.Health);

        /// <summary>
        /// Agility and intelligence are 0, so the stats derived from them keep only their initial
        /// values.
        /// </summary>
        static BasicStats Basic(double strength, double vitality)
            => new BasicStats(new List<Stat>
            {
                new Stat(StatCategory.Strength, strength), new Stat(StatCategory.Agility, 0),
                new Stat(StatCategory.Intelligence, 0), new Stat(StatCategory.Vitality, vitality)
            });

        /// <summary>Each fight stat derived from one basic stat: its initial value plus so much per point.</summary>
        static GameConfig Config()
        {
            var config = new GameConfig();
            // By the rule in the summary, the hero's vitality of 12 gives 50 + 5 × 12 = 110 health
            // max, and its strength of 12 gives 0 + 2 × 12 = 24 physical attack. The wolf's 8 and
            // 8 give 90 and 16.
            config.botConfig.unitStatsConfig.basicStatsInfo = new List<BasicStatInfo>
            {
                Derived(StatCategory.Vitality, (StatCategory.HealthMax, 50, 5), (StatCategory.Health, 50, 5), (StatCategory.PhysicalDefense, 0, 1)),
                Derived(StatCategory.Strength, (StatCategory.PhysicalAttack, 0, 2), (StatCategory.CriticalHitMultiplierPercentage, 0.5, 0)),
                Derived(StatCategory.Intelligence, (StatCategory.ManaMax, 20, 5), (StatCategory.Mana, 20, 5), (StatCategory.MagicAttack, 0, 2),
                    (StatCategory.MagicDefence, 0, 1)),
                Derived(StatCategory.Agility, (StatCategory.CriticalHitChance, 0.1, 0), (StatCategory.EvasionChance, 0.1, 0), (StatCategory.BlockChance, 0.1, 0))
            };
            return config;
        }

        static BasicStatInfo Derived(StatCategory basic, params (StatCategory stat, double initial, double perPoint)[] stats)
        {
            var info = new BasicStatInfo { category = basic };
            foreach (var (stat, initial, perPoint) in stats)
            {
                var dependent = new DependendStatInfo { category = stat, initialValue = initial };
                // The per-point multiplier is stored only under UnitRole.StrengthBased.
                dependent.dependencyMultipliers[UnitRole.StrengthBased] = perPoint;
                info.dependendStats.Add(dependent);
            }
            return info;
        }
    }

    /// <summary>Writes errors to the console; the library's trace messages are left out.</summary>
    public class ConsoleLogger : ILogger
    {
        public void Log(string message) { }
        public void LogImportant(string message) { }
        public void Log(Type context, string message) { }
        public void LogImportant(Type context, string message) { }
        /// <summary>
        /// Only errors are printed, to standard error. The four Log methods above discard their
        /// messages.
        /// </summary>
        public void LogError(Type context, string message, Exception e = null) => Console.Error.WriteLine($"{context.Name}: {message} {e}");
    }

    public class ConfigResolver : IGameConfigResolver
    {
        public ConfigResolver(GameConfig config) { GameConfig = config; }
        /// <summary>
        /// Returns the very config object passed in, not a copy.
        /// </summary>
        public GameConfig GameConfig { get; }
    }

    /// <summary>Skill containers by their info name, stance hit containers by identificator.</summary>
    public class ComponentProviders : IFightSkillComponentProvider, IFightStanceHitComponentProvider
    {
        private readonly SkillStanceComponentsContainer _containers;

        public ComponentProviders(SkillStanceComponentsContainer containers) { _containers = containers; }

        public FightSkillContainer GetFightSkillComponentContainer(string identificator)
            => _containers.skillContainers.FirstOrDefault(a => a.info?.name == identificator);

        public FightSkillContainer GetRandomFightSkillComponentContainer(FightSkillComponentType type, FightSkillInflictionType inflictionType, Random random)
        {
            var containers = _containers.skillContainers.Where(a => a.type == type).ToList();
            // Returns null when no container has the type. Otherwise random.Next picks an index
            // from 0 to Count - 1.
            return containers.Count == 0 ? null : containers[random.Next(containers.Count)];
        }

        public FightStanceHitContainer GetFightStanceHitComponent(string identificator)
            => _containers.stanceContainers.FirstOrDefault(a => a.identificator == identificator);
    }

    /// <summary>One player's item state, as the game server would hold it.</summary>
    public class ItemData : IItemContextData
    {
        public Inventory Inventory { get; set; } = new Inventory();
        public LevelData LevelData { get; set; } = new LevelData { level = 1 };
        public string NameOfPlayersHero { get; set; }
        public List<string> NameOfCharactersInStore { get; set; } = new List<string>();
        /// <summary>
        /// A new player starts with 100 gold, level 1, no hero name and empty collections.
        /// </summary>
        public Pouch Pouch { get; set; } = new Pouch(new List<CurrencyContainer> { new CurrencyContainer(CurrencyType.Gold, 100) });
        public Dictionary<string, PlayerData> Heroes { get; set; } = new Dictionary<string, PlayerData>();
        public List<DiscountData> Discounts { get; set; } = new List<DiscountData>();
        public List<CraftData> CraftDatas { get; set; } = new List<CraftData>();
    }
}
