/*
 * Tests the random unit provider. It is built from a small game config, one bear template, one
 * human-woman template, item tables keyed by difficulty and one unique boss. The tests check
 * generated mobs, characters and unique copies for names, tiers, stats and inventories, then check
 * dispatch by parameter type and that generated units fight with their items. TestCloner supplies
 * the deep copy handed to the provider, and TestItemProvider serves the items that Provider()
 * registers. Every test builds fresh providers through Provider(seed), and repeat calls write the
 * same item keys again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Items.Enums;
using GarriNix.Common.Mobs;
using GarriNix.Common.Mobs.Generation;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Fightables;
using GarriNix.General;
using Xunit;

namespace GarriNix.Tests
{
    /// <summary>The caller's cloner: a field-by-field deep copy.</summary>
    public class TestCloner : ICloner
    {
        /// <summary>
        /// Reference equality keys the map by identity, so objects that override Equals are still
        /// tracked apart. Each shared reference maps to exactly one copy.
        /// </summary>
        public T CloneObject<T>(T objectToClone) => (T)Copy(objectToClone, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));

        static object Copy(object source, Dictionary<object, object> copies)
        {
            // These values are returned as they are, not copied; strings and types are shared
            // between source and copy.
            if (source == null || source is string || source is Type || source.GetType().IsPrimitive || source.GetType().IsEnum)
                return source;
            // Each copy is registered before its contents are filled (see the array and object
            // branches). A cycle back to an object already being copied therefore returns that
            // copy instead of recursing forever.
            if (copies.TryGetValue(source, out var done))
                return done;
            if (source is Array array)
            {
                // Clone gives an array of the same type and length whose elements still point at
                // the source's objects. The loop then replaces each element with its own deep
                // copy.
                var arrayCopy = (Array)array.Clone();
                copies[source] = arrayCopy;
                for (var i = 0; i < array.Length; i++)
                    arrayCopy.SetValue(Copy(array.GetValue(i), copies), i);
                return arrayCopy;
            }
            // No constructor or field initializer runs here, so the copy holds only what the field
            // loop below writes into it.
            var copy = RuntimeHelpers.GetUninitializedObject(source.GetType());
            copies[source] = copy;
            // The walk goes up through every base type with DeclaredOnly, so private fields
            // declared in base classes are copied too, each exactly once.
            for (var type = source.GetType(); type != null; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(copy, Copy(field.GetValue(source), copies));
            return copy;
        }
    }

    /// <summary>The caller's item database as an IItemProvider.</summary>
    public class TestItemProvider : IItemProvider
    {
        /// <summary>
        /// The map is keyed by item identifier; GetItem's indexer throws KeyNotFoundException for
        /// an id that was never registered.
        /// </summary>
        public readonly Dictionary<string, Item> items = new Dictionary<string, Item>();
        public Item GetItem(string identificator) => items[identificator];
    }

    public class UnitsTests
    {
        readonly TestLogger _logger = new TestLogger();
        readonly TestItemProvider _items = new TestItemProvider();

        static BasicStats Stats(double value) => FightFixture.BasicStats(value, 0, value, value);

        /// <summary>
        /// Builds one item-table row, such as Entry("potion", 3, 3, 5): three potions for a
        /// difficulty from 3 to 5.
        /// </summary>
        static ItemDifficultyDependencies Entry(string id, int count, int min, int max)
            => new ItemDifficultyDependencies { itemInfo = new RandomMobItemInfo { itemId = id, count = count }, minDifficulty = min, maxDifficulty = max };

        /// <summary>
        /// 5 points per level, doubled at difficulty 2; difficulty 2..3 is Tier3. Bears and
        /// human women have templates (base stats 10, half the points to strength) and carry a
        /// sword from difficulty 0 and three potions from difficulty 3.
        /// </summary>
        RandomUnitProvider Provider(int seed = 1)
        {
            var config = new GameConfig();
            config.levelSettingsConfig.pendingPointsForNewLevel = 5;
            var units = config.botConfig.randomUnitsConfig;
            units.defaultUnitName = "unit";
            units.defaultBaseValues = Stats(1);
            units.difficultyPointsMultiplier.Add(new DifficultyMultiplier { difficulty = 2, multiplier = 2 });
            units.tiersDifficultyDependencies.Add(new TierDifficultyDependencies { tier = MobTier.Tier3, minDifficulty = 2, maxDifficulty = 3 });

            // The identifier is overwritten so that it matches the "sword" key, since the
            // inventory counts are read by identifier.
            var sword = FightSystem.Test.FightTestDataProvider.GetOneHandWeapon();
            sword.identifier = "sword";
            _items.items["sword"] = sword;
            _items.items["potion"] = new Item("potion", ItemCategory.Potion) { identifier = "potion" };
            var chances = new Dictionary<StatCategory, double> { { StatCategory.Strength, 0.5 } };
            // The last row gives zero potions over 0..5. The first test expects no potion at
            // difficulty 2, so a zero-count row adds nothing, while the 3..5 row gives three
            // potions at difficulty 3.
            var entries = new List<ItemDifficultyDependencies> { Entry("sword", 1, 0, 5), Entry("potion", 3, 3, 5), Entry("potion", 0, 0, 5) };

            // The boss carries look, stats and info components but no inventory, and it is matched
            // by uniqueMobId "boss".
            var boss = new Item("boss", ItemCategory.Unit);
            boss.AddComponent(new MobLookComponent(), new UnitStatsComponent { stats = Stats(10) }, new MobInfoComponent { uniqueMobId = "boss", name = "boss" });
            // The seeded Random makes each free roll repeat for the same seed.
            return new RandomUnitProvider(new RandomUnitProvider.ProviderParameters
            {
                logger = _logger,
                configProvider = new TestConfigResolver(config),
                random = new Random(seed),
                cloner = new TestCloner(),
                itemProvider = _items,
                uniqueMobs = new List<Item> { boss },
                randomMobsTemplates = new List<RandomMobTemplate>
                {
                    new RandomMobTemplate { look = MobLookType.Bear, name = "bear", shortDescription = "big", statsBaseValues = Stats(10), statsDistributionChances = chances }
                },
                randomMobItems = new List<RandomMobItems>
                {
                    new RandomMobItems { looks = { MobLookType.Bear }, categories = { MobCategory.PortalRegular }, items = entries }
                },
                randomCharacterTemplates = new List<RandomCharacterTemplate>
                {
                    new RandomCharacterTemplate { race = RaceOfHero.Human, gender = Gender.Female, name = "witch", statsBaseValues = Stats(10), statsDistributionChances = chances }
                },
                randomCharacterItems = new List<RandomCharacterItems>
                {
                    new RandomCharacterItems { races = { RaceOfHero.Human }, genders = { Gender.Female }, categories = { MobCategory.Mercenary }, items = entries }
                },
            });
        }

        static double Stat(Item unit, StatCategory category) => unit.GetComponent<UnitStatsComponent>().stats.GetStat(category).GetValue();

        static Inventory InventoryOf(Item unit) => unit.GetComponent<InventoryComponent>().inventory;

        [Fact]
        public void RandomMobWithFixedParametersTakesItsTemplateTierAndItems()
        {
            // Difficulty 2 lies in the Tier3 range 2..3 and turns on the ×2 multiplier;
            // identificator becomes both the item identifier and the info's uniqueId.
            var parameters = new MobGenerationParameters { look = MobLookType.Bear, category = MobCategory.PortalRegular, difficulty = 2, identificator = "m1" };
            var mob = Provider().GenerateRandomMob(2, parameters);

            Assert.Equal(("bear", "m1", ItemCategory.Unit), (mob.name, mob.identifier, mob.category));
            // The template name is not written back into the caller's parameters.
            Assert.Null(parameters.name);
            Assert.Equal((MobLookType.Bear, MobTier.Tier3), (mob.GetComponent<MobLookComponent>().mobType, mob.GetComponent<MobLookComponent>().mobSubType));
            var info = mob.GetComponent<MobInfoComponent>();
            Assert.Equal((2, "bear", MobCategory.PortalRegular, "m1", "big"), (info.level, info.name, info.category, info.uniqueId, info.shortDescription));
            // 5 points x level 2 x multiplier 2 = 20 points, half of them to strength.
            Assert.Equal((20.0, 10.0), (Stat(mob, StatCategory.Strength), Stat(mob, StatCategory.Vitality)));
            // Difficulty 2 matches the sword row (0..5) and the zero-count potion row only.
            Assert.Equal(1, InventoryOf(mob).GetCountOfItem("sword"));
            Assert.False(InventoryOf(mob).IsInventoryContains("potion"));

            // The explicit tier and name take precedence over the Tier3 range and the template
            // name. Difficulty 3 also brings in the three-potion row.
            var strong = Provider().GenerateRandomMob(2, new MobGenerationParameters { look = MobLookType.Bear, category = MobCategory.PortalRegular, difficulty = 3, tier = MobTier.Tier1, name = "Grim" });
            Assert.Equal(("Grim", MobTier.Tier1), (strong.name, strong.GetComponent<MobLookComponent>().mobSubType));
            Assert.Equal(3, InventoryOf(strong).GetCountOfItem("potion"));
            // Tunnel is not among the item table's categories, so the mob gets no inventory
            // component at all rather than an empty one.
            Assert.Null(Provider().GenerateRandomMob(1, new MobGenerationParameters { look = MobLookType.Bear, category = MobCategory.Tunnel }).GetComponent<InventoryComponent>());
        }

        [Fact]
        public void RandomMobWithFreeParametersRollsALookAndFallsBackToDefaults()
        {
            // Ten seeds vary the rolled look, and every assertion below holds whichever look comes
            // up.
            for (var seed = 0; seed < 10; seed++)
            {
                var mob = Provider(seed).GenerateRandomMob(1, new MobGenerationParameters { category = MobCategory.PortalRegular });
                var look = mob.GetComponent<MobLookComponent>();
                Assert.NotEqual(MobLookType.None, look.mobType);
                // Difficulty is left unset, outside the Tier3 range 2..3, so the tier stays Tier1.
                Assert.Equal(MobTier.Tier1, look.mobSubType);
                Assert.Equal(look.mobType == MobLookType.Bear ? "bear" : "unit", mob.name);
                // Without a template: default base stats 1, 5 points at level 1, no chance table.
                if (look.mobType != MobLookType.Bear)
                    Assert.Equal(1.0, Stat(mob, StatCategory.Strength));
            }
        }

        [Fact]
        public void RandomCharacterTakesRaceGenderTemplateAndItems()
        {
            var hero = Provider().GenerateRandomCharacter(1, new CharacterGenerationParameters
            {
                race = RaceOfHero.Human, gender = Gender.Female, category = MobCategory.Mercenary, difficulty = 4, identificator = "h1"
            });
            Assert.Equal(("witch", "h1"), (hero.name, hero.identifier));
            Assert.Equal((RaceOfHero.Human, Gender.Female), (hero.GetComponent<HeroLookComponent>().race, hero.GetComponent<HeroLookComponent>().gender));
            Assert.Equal((1, "witch", MobCategory.Mercenary), (hero.GetComponent<HeroInfoComponent>().level, hero.GetComponent<HeroInfoComponent>().name, hero.GetComponent<HeroInfoComponent>().category));
            // Level 1 gives 5 points, which raise the template's base strength of 10 to 12. This
            // matches the level 1 bear in the fight test.
            Assert.Equal(12.0, Stat(hero, StatCategory.Strength));
            // Difficulty 4 lies in both the sword row (0..5) and the three-potion row (3..5).
            Assert.Equal((1, 3), (InventoryOf(hero).GetCountOfItem("sword"), InventoryOf(hero).GetCountOfItem("potion")));

            var free = Provider(5).GenerateRandomCharacter(1, new CharacterGenerationParameters());
            Assert.NotEqual(RaceOfHero.None, free.GetComponent<HeroLookComponent>().race);
            Assert.NotEqual(Gender.None, free.GetComponent<HeroLookComponent>().gender);
        }

        [Fact]
        public void GenerateRandomUnitDispatchesOnTheParametersAndUniqueMobsAreCopies()
        {
            var provider = Provider();
            // The runtime type of the parameters picks the path: mob parameters produce a
            // MobLookComponent, character parameters a HeroLookComponent.
            Assert.NotNull(provider.GenerateRandomUnit(1, new MobGenerationParameters { look = MobLookType.Bear }).GetComponent<MobLookComponent>());
            Assert.NotNull(provider.GenerateRandomUnit(1, new CharacterGenerationParameters()).GetComponent<HeroLookComponent>());

            var unique = provider.GenerateRandomUnit(1, new UniqueMobGenerationParameters { uniqueMobId = "boss", category = MobCategory.MapBoss, identificator = "u1" });
            var info = unique.GetComponent<MobInfoComponent>();
            Assert.Equal(("boss", "u1", "boss", MobCategory.MapBoss), (unique.name, info.uniqueId, info.uniqueMobId, info.category));
            // A second copy of the same boss gets its own uniqueId while the first keeps "u1", so
            // the copies do not share an info component.
            var again = provider.GenerateUniqueMob(new UniqueMobGenerationParameters { uniqueMobId = "boss", identificator = "u2" });
            Assert.Equal(("u1", "u2"), (info.uniqueId, again.GetComponent<MobInfoComponent>().uniqueId));
            // An unknown uniqueMobId yields null.
            Assert.Null(provider.GenerateUniqueMob(new UniqueMobGenerationParameters { uniqueMobId = "nobody", identificator = "u3" }));

            // A parameter type the provider does not recognise yields null and logs this error.
            Assert.Null(provider.GenerateRandomUnit(1, new OtherParameters()));
            Assert.Contains("unknown container for mob generation!", _logger.errors);
        }

        /// <summary>
        /// OtherParameters is a parameter type used only to reach that fallback branch.
        /// </summary>
        class OtherParameters : UnitGenerationParameters
        {
            public override bool IsIdentical(UnitGenerationParameters parameters) => false;
        }

        [Fact]
        public void GeneratedMobsFightWithTheirItems()
        {
            var provider = Provider();
            var units = new[]
            {
                provider.GenerateRandomMob(1, new MobGenerationParameters { look = MobLookType.Bear, category = MobCategory.PortalRegular, identificator = "m1" }),
                provider.GenerateUniqueMob(new UniqueMobGenerationParameters { uniqueMobId = "boss", identificator = "u1" }),
                provider.GenerateRandomCharacter(1, new CharacterGenerationParameters { race = RaceOfHero.Human, gender = Gender.Female, category = MobCategory.Mercenary }),
            };
            // The character was given no identificator, so its fight data reports an empty
            // identifier.
            var mobs = units.ToMobFightDatas(FightFixture.Stats);
            Assert.Equal(new[] { "m1", "u1", "" }, mobs.Select(a => a.GetIdentifier()));
            var mob = mobs[0];
            var player = FightFixture.Player(new List<Item>());
            var core = FightFixture.Core();
            // Start stats are set up for both fightables before any stat is read or any turn is
            // taken.
            core.SetupFightablesStartStats(new List<IFightable> { mob, player });

            // Strength 12 gives PhysicalAttack 24, the sword adds 8.
            Assert.Equal(32, mob.GetStatWithEquipment(StatCategory.PhysicalAttack, DamageType.Physical, FightFixture.Stats).GetValue());
            // The level 1 character reaches the same 32, with strength 12 and the sword from its
            // own item table.
            Assert.Equal(32, mobs[2].GetStatWithEquipment(StatCategory.PhysicalAttack, DamageType.Physical, FightFixture.Stats).GetValue());
            var health = FightFixture.Health(player);
            // The mob's turn against the player uses its generated sword, and applying that turn
            // lowers the player's health.
            var turn = core.GetItemUseResult(mob, new List<IFightable> { player }, null);
            Assert.Equal("sword", turn.usedItemIdentifier);
            FightFixture.Apply(turn, player);
            Assert.True(FightFixture.Health(player) < health);
        }
    }
}
