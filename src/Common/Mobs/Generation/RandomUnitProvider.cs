/*
 * Builds unit items from generation parameters. GenerateRandomUnit sends each parameter subtype
 * down its own path. Random mobs and characters first get a completed clone from
 * FixGenerationParameters. They then look up a template by look, or by race and gender, and fall
 * back to the random units config defaults for base stats, distribution chances and name.
 * GetGeneratedRandomUnitBase turns level and difficulty into stat values. After that, look and
 * info components are attached, plus an inventory when matching item configs exist. Unique mobs
 * instead copy a stored item and write ids onto it. Game config is read through the resolver on
 * every call rather than cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarriNix.Attributes;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Mobs.Generation.Parameters;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.Extension;
using GarriNix.General;

namespace GarriNix.Common.Mobs.Generation
{
    public class RandomUnitProvider
    {
        /// <summary>
        /// Bundles the dependencies handed to the constructor. None of them is checked for null, so
        /// a null collection only fails when a LINQ lookup first runs over it.
        /// </summary>
        public class ProviderParameters
        {
            public ILogger logger;
            public IGameConfigResolver configProvider;
            public Random random;
            public IEnumerable<RandomMobTemplate> randomMobsTemplates;
            public IEnumerable<Item> uniqueMobs;
            public ICloner cloner;
            public IEnumerable<RandomMobItems> randomMobItems;
            public IItemProvider itemProvider;
            public IEnumerable<RandomCharacterTemplate> randomCharacterTemplates;
            public IEnumerable<RandomCharacterItems> randomCharacterItems;
        }

        private readonly ILogger _logger;
        private readonly IGameConfigResolver _configProvider;
        private readonly ICloner _cloner;
        private readonly Random _random;

        private readonly IEnumerable<RandomMobTemplate> _randomMobsTemplates;
        private readonly IEnumerable<RandomMobItems> _randomMobItems;
        private readonly IEnumerable<Item> _uniqueMobs;
        private readonly IItemProvider _itemProvider;
        private readonly IEnumerable<RandomCharacterTemplate> _randomCharacterTemplates;
        private readonly IEnumerable<RandomCharacterItems> _randomCharacterItems;
        /// <summary>
        /// Look values that GetRandomMobLook may never return; None is the only one listed.
        /// </summary>
        private readonly IEnumerable<MobLookType> _excludedMobLooks = new List<MobLookType>
        {
            MobLookType.None,
        };

        /// <summary>
        /// Stores each dependency as given. The enumerables are not materialized, so a lazily built
        /// sequence is enumerated again on every lookup.
        /// </summary>
        public RandomUnitProvider(ProviderParameters parameters)
        {
            _logger = parameters.logger;
            _configProvider = parameters.configProvider;
            _random = parameters.random;
            _randomMobsTemplates = parameters.randomMobsTemplates;
            _uniqueMobs = parameters.uniqueMobs;
            _cloner = parameters.cloner;
            _randomMobItems = parameters.randomMobItems;
            _itemProvider = parameters.itemProvider;
            _randomCharacterTemplates = parameters.randomCharacterTemplates;
            _randomCharacterItems = parameters.randomCharacterItems;
        }

        /// <summary>
        /// Rebuilds the candidate array on each call and picks uniformly, because Random.Next(n)
        /// returns 0 to n - 1. This needs at least one look value outside the exclusion list,
        /// because indexing an empty array throws.
        /// </summary>
        public MobLookType GetRandomMobLook()
        {
            var allLooks = Enum.GetValues(typeof(MobLookType))
              .Cast<MobLookType>()
              .Where(look => !_excludedMobLooks.Contains(look))
              .ToArray();
            return allLooks[_random.Next(allLooks.Length)];
        }

        /// <summary>
        /// Uniform pick among the Gender values other than None; FixGenerationParameters uses it to
        /// fill a None gender.
        /// </summary>
        public Gender GetRandomGender()
        {
            var allGenders = Enum.GetValues(typeof(Gender))
              .Cast<Gender>()
              .Where(gender => gender != Gender.None)
              .ToArray();
            return allGenders[_random.Next(allGenders.Length)];
        }

        /// <summary>
        /// Uniform pick among the RaceOfHero values other than None; FixGenerationParameters uses
        /// it to fill a None race.
        /// </summary>
        public RaceOfHero GetRandomRace()
        {
            var allRaces = Enum.GetValues(typeof(RaceOfHero))
              .Cast<RaceOfHero>()
              .Where(race => race != RaceOfHero.None)
              .ToArray();
            return allRaces[_random.Next(allRaces.Length)];
        }

        /// <summary>
        /// Same pattern for tiers, skipping both AnyOfTiers and None, so the result is always a
        /// concrete tier.
        /// </summary>
        public MobTier GetRandomMobTier()
        {
            var allTiers = Enum.GetValues(typeof(MobTier))
              .Cast<MobTier>()
              .Where(tier => tier != MobTier.AnyOfTiers && tier != MobTier.None)
              .ToArray();
            return allTiers[_random.Next(allTiers.Length)];
        }

        /// <summary>
        /// Checks the subtypes in a fixed order and uses the first one that matches. A null or
        /// unrecognized parameter object is logged, and the caller gets a null item back.
        /// </summary>
        public Item GenerateRandomUnit(int level, UnitGenerationParameters parameters)
        {
            if (parameters is MobGenerationParameters mobGenerationParameters)
            {
                return GenerateRandomMob(level, mobGenerationParameters);
            }

            if (parameters is UniqueMobGenerationParameters uniqueMobGenerationParameters)
            {
                return GenerateUniqueMob(uniqueMobGenerationParameters);
            }

            if (parameters is CharacterGenerationParameters characterGenerationParameters)
            {
                return GenerateRandomCharacter(level, characterGenerationParameters);
            }

            _logger.LogError(typeof(RandomUnitProvider), "unknown container for mob generation!");
            return null;
        }

        /// <summary>
        /// Fills fields on the object returned by _cloner.CloneObject, not on the argument. A None
        /// look is replaced at random, and a None or AnyOfTiers tier is derived from difficulty.
        /// For example, with difficulty 4 and a single dependency {T, 3 to 6}, the tier becomes T.
        /// Unique mob parameters and any other subtype come back as the same instance, unchanged.
        /// </summary>
        public UnitGenerationParameters FixGenerationParameters(UnitGenerationParameters parameter)
        {
            if (parameter is MobGenerationParameters mobGenerationParameters)
            {
                var fixedParameter = _cloner.CloneObject(mobGenerationParameters);
                var config = _configProvider.GameConfig.botConfig.randomUnitsConfig;
                fixedParameter.look = fixedParameter.look != MobLookType.None ? fixedParameter.look : GetRandomMobLook();
                fixedParameter.tier = fixedParameter.tier != MobTier.AnyOfTiers && fixedParameter.tier != MobTier.None ? fixedParameter.tier : GetTierByDifficulty(fixedParameter.difficulty);

                // Here the template lookup only supplies the name. GenerateRandomMob repeats the
                // same lookup, so a missing template is logged twice for each generated mob.
                var templateGenerationConfig = _randomMobsTemplates.FirstOrDefault(a => a.look == fixedParameter.look);
                if (templateGenerationConfig == null)
                {
                    _logger.LogError(typeof(RandomUnitProvider), $"config is null for look {fixedParameter.look}, using default values from config");
                }

                // An explicit name wins, then the template's name, then config.defaultUnitName; an
                // empty string counts as unset.
                fixedParameter.name = !string.IsNullOrEmpty(fixedParameter.name)
                  ? fixedParameter.name
                  : templateGenerationConfig != null
                    ? templateGenerationConfig.name
                    : config.defaultUnitName;

                return fixedParameter;
            }

            if (parameter is CharacterGenerationParameters characterGenerationParameters)
            {
                var fixedParameter = _cloner.CloneObject(characterGenerationParameters);
                var config = _configProvider.GameConfig.botConfig.randomUnitsConfig;
                // Gender and race are drawn independently, so the resulting pair may have no
                // template and fall back to the defaults below.
                fixedParameter.gender = fixedParameter.gender != Gender.None ? fixedParameter.gender : GetRandomGender();
                fixedParameter.race = fixedParameter.race != RaceOfHero.None ? fixedParameter.race : GetRandomRace();

                // A template must match both the race and the gender.
                var templateGenerationConfig = _randomCharacterTemplates.FirstOrDefault(a => a.race == fixedParameter.race && a.gender == fixedParameter.gender);
                if (templateGenerationConfig == null)
                {
                    _logger.LogError(typeof(RandomUnitProvider), $"config is null for character race {fixedParameter.race} and gender {fixedParameter.gender}, using default values from config");
                }

                fixedParameter.name = !string.IsNullOrEmpty(fixedParameter.name)
                  ? fixedParameter.name
                  : templateGenerationConfig != null
                    ? templateGenerationConfig.name
                    : config.defaultUnitName;

                return fixedParameter;
            }

            return parameter;
        }

        /// <summary>
        /// Runs FixGenerationParameters, then matches the template again on the completed race and
        /// gender to choose base stats and distribution chances; each of these falls back to the
        /// config defaults. Inventory items are chosen from the completed difficulty, category,
        /// race and gender before the base item is built.
        /// </summary>
        public Item GenerateRandomCharacter(int level, CharacterGenerationParameters generationParameters)
        {
            var config = _configProvider.GameConfig.botConfig.randomUnitsConfig;
            // The cast holds because FixGenerationParameters returns a
            // CharacterGenerationParameters for this subtype.
            var fixedParameter = (CharacterGenerationParameters)FixGenerationParameters(generationParameters);

            var templateGenerationConfig = _randomCharacterTemplates.FirstOrDefault(a => a.race == fixedParameter.race && a.gender == fixedParameter.gender);
            if (templateGenerationConfig == null)
            {
                _logger.LogError(typeof(RandomUnitProvider), $"config is null for character race {fixedParameter.race} and gender {fixedParameter.gender}, using default values from config");
            }

            var basicStats = templateGenerationConfig != null
              ? templateGenerationConfig.statsBaseValues
              : config.defaultBaseValues;
            var distributionChances = templateGenerationConfig != null
              ? templateGenerationConfig.statsDistributionChances
              : config.defaultStatsDistributionChances;
            var inventoryItems = GetCharacterInventoryItems(fixedParameter.difficulty,
              fixedParameter.category,
              fixedParameter.race,
              fixedParameter.gender);

            var item = GetGeneratedRandomUnitBase(level,
              fixedParameter.name,
              fixedParameter.difficulty,
              basicStats,
              distributionChances,
              fixedParameter.identificator);

            item.AddComponent(new HeroLookComponent
            {
                race = fixedParameter.race,
                gender = fixedParameter.gender
            });
            // The level passed in is stored here as well as being used for the stat points, and
            // the name is the completed one from FixGenerationParameters.
            item.AddComponent(new HeroInfoComponent
            {
                level = level,
                name = fixedParameter.name,
                category = fixedParameter.category,
            });

            // GetCharacterInventoryItems returns null when no item config matches, and it may
            // return an empty list after filtering. In both cases the unit gets no
            // InventoryComponent.
            if (inventoryItems != null && inventoryItems.Count > 0)
            {
                var inventory = new Items.Inventory();
                foreach (var itemInfo in inventoryItems)
                {
                    inventory.AddToInventory(_itemProvider.GetItem(itemInfo.itemId), itemInfo.count);
                }
                // Each inventory entry is replaced by what ItemContext.Merge returns when given a
                // clone of the provider's item with the same identifier together with the original
                // entry.
                inventory.items = inventory.items.ConvertAll(a => new ItemContext(null, _logger).Merge(null, _cloner.CloneObject(_itemProvider.GetItem(a.identifier)), a));

                item.AddComponent(new InventoryComponent
                {
                    inventory = inventory
                });
            }

            return item;
        }

        /// <summary>
        /// Same pipeline as GenerateRandomCharacter, but keyed by look instead of race and gender.
        /// The template also supplies short and full descriptions, which become empty strings when
        /// no template is found.
        /// </summary>
        public Item GenerateRandomMob(int level, MobGenerationParameters generationParameters)
        {
            var config = _configProvider.GameConfig.botConfig.randomUnitsConfig;
            var fixedParameter = (MobGenerationParameters)FixGenerationParameters(generationParameters);

            var templateGenerationConfig = _randomMobsTemplates.FirstOrDefault(a => a.look == fixedParameter.look);
            if (templateGenerationConfig == null)
            {
                _logger.LogError(typeof(RandomUnitProvider), $"config is null for look {fixedParameter.look}, using default values from config");
            }

            var basicStats = templateGenerationConfig != null
              ? templateGenerationConfig.statsBaseValues
              : config.defaultBaseValues;
            var distributionChances = templateGenerationConfig != null
              ? templateGenerationConfig.statsDistributionChances
              : config.defaultStatsDistributionChances;

            var inventoryItems = GetMobInventoryItems(fixedParameter.difficulty, fixedParameter.category, fixedParameter.look);
            var item = GetGeneratedRandomUnitBase(level, fixedParameter.name, fixedParameter.difficulty, basicStats, distributionChances, fixedParameter.identificator);
            var short_description = templateGenerationConfig != null
              ? templateGenerationConfig.shortDescription
              : string.Empty;
            var full_description = templateGenerationConfig != null
              ? templateGenerationConfig.fullDescription
              : string.Empty;

            item.AddComponent(new MobLookComponent
            {
                mobSubType = fixedParameter.tier,
                mobType = fixedParameter.look,
            });
            // uniqueId repeats the identificator that is also set as the item's identifier.
            // uniqueMob is false and uniqueMobId is empty, unlike mobs from GenerateUniqueMob,
            // which set uniqueMobId.
            item.AddComponent(new MobInfoComponent
            {
                level = level,
                name = fixedParameter.name,
                category = fixedParameter.category,
                uniqueId = fixedParameter.identificator,
                uniqueMob = false,
                uniqueMobId = string.Empty,
                shortDescription = short_description,
                fullDescription = full_description
            });

            if (inventoryItems != null && inventoryItems.Count > 0)
            {
                var inventory = new Items.Inventory();
                foreach (var itemInfo in inventoryItems)
                {
                    inventory.AddToInventory(_itemProvider.GetItem(itemInfo.itemId), itemInfo.count);
                }
                inventory.items = inventory.items.ConvertAll(a => new ItemContext(null, _logger).Merge(null, _cloner.CloneObject(_itemProvider.GetItem(a.identifier)), a));

                item.AddComponent(new InventoryComponent
                {
                    inventory = inventory
                });
            }

            return item;
        }

        /// <summary>
        /// Unique mobs ignore level and difficulty; the template's stats are reused as cloned. If
        /// no template matches the id, that is logged and null is returned.
        /// </summary>
        public Item GenerateUniqueMob(UniqueMobGenerationParameters generationParameters)
        {
            // Takes the first stored item whose unique mob identificator equals the requested id
            // by ordinal comparison.
            var uniqueMob = _uniqueMobs.FirstOrDefault(a => string.Equals(a.GetUniqueMobIdentificator(), generationParameters.uniqueMobId));
            if (uniqueMob == null)
            {
                _logger.LogError(typeof(RandomUnitProvider), $"unique mob {generationParameters.uniqueMobId} not found");
                return null;
            }

            // Ids are written onto the object that CloneObject returns, not onto the matched entry
            // from _uniqueMobs.
            var newUnit = _cloner.CloneObject(uniqueMob);

            // A copy without a MobInfoComponent is returned as is, with no ids or category
            // written.
            var info = newUnit.GetComponent<MobInfoComponent>();
            if (info != null)
            {
                info.uniqueId = generationParameters.identificator;
                info.uniqueMobId = generationParameters.uniqueMobId;
                info.category = generationParameters.category;
            }

            return newUnit;
        }

        /// <summary>
        /// Uses the first config whose looks and categories both contain the requested values, so
        /// config order decides overlaps. An entry is kept only if its itemInfo is non-null, its
        /// count is not 0 and the difficulty lies inside its inclusive range. For example, with
        /// difficulty 4 an entry spanning 2 to 4 is kept and one spanning 5 to 8 is dropped.
        /// Returns null when no config matches.
        /// </summary>
        private List<RandomMobItemInfo> GetMobInventoryItems(int difficulty, MobCategory category, MobLookType look)
        {
            var config = _randomMobItems.FirstOrDefault(a => a.looks.Contains(look) && a.categories.Contains(category));
            if (config == null)
            {
                return null;
            }

            return config.items
              .Where(a => a.itemInfo != null &&
                          a.itemInfo.count != 0 &&
                          a.minDifficulty <= difficulty && difficulty <= a.maxDifficulty)
              .Select(a => a.itemInfo)
              .ToList();
        }

        /// <summary>
        /// Same filtering as GetMobInventoryItems, except that the config must list the race, the
        /// gender and the category.
        /// </summary>
        private List<RandomMobItemInfo> GetCharacterInventoryItems(int difficulty, MobCategory category, RaceOfHero race, Gender gender)
        {
            var config = _randomCharacterItems.FirstOrDefault(a => a.races.Contains(race) &&
                                                                   a.genders.Contains(gender) &&
                                                                   a.categories.Contains(category));
            if (config == null)
            {
                return null;
            }

            return config.items
              .Where(a => a.itemInfo != null &&
                          a.itemInfo.count != 0 &&
                          a.minDifficulty <= difficulty && difficulty <= a.maxDifficulty)
              .Select(a => a.itemInfo)
              .ToList();
        }

        /// <summary>
        /// Walks tiersDifficultyDependencies in order and returns the first entry whose inclusive
        /// range holds the difficulty, so with overlapping ranges the earlier entry wins. A
        /// difficulty outside every range gives Tier1.
        /// </summary>
        private MobTier GetTierByDifficulty(int difficulty)
        {
            var config = _configProvider.GameConfig.botConfig.randomUnitsConfig;
            foreach (var dependency in config.tiersDifficultyDependencies)
            {
                if (dependency.minDifficulty <= difficulty
                    && difficulty <= dependency.maxDifficulty)
                {
                    return dependency.tier;
                }
            }

            return MobTier.Tier1;
        }

        /// <summary>
        /// Creates the bare unit item with the given name, the Unit category and the identificator
        /// as its identifier, then attaches a UnitStatsComponent built from GetUnitStats.
        /// </summary>
        private Item GetGeneratedRandomUnitBase(int level,
          string name,
          int difficulty,
          BasicStats basicStats,
          Dictionary<StatCategory, double> distributionChances,
          string identificator)
        {
            var item = new Item(name, Items.Enums.ItemCategory.Unit)
            {
                identifier = identificator
            };
            var stats = GetUnitStats(level, difficulty, basicStats, distributionChances);
            item.AddComponent(new UnitStatsComponent
            {
                stats = new BasicStats(stats)
            });

            return item;
        }

        /// <summary>
        /// Gives no randomness: every basic category gets its base value plus floor(points ×
        /// chance). With 20 points, base 10 and chance 0.25, the stat is 10 + 5 = 15. Chances are
        /// not normalized and flooring is done per category, so three categories at 0.33 with 10
        /// points add 3 each, 9 in total.
        /// </summary>
        private List<Stat> GetUnitStats(int level, int difficulty, BasicStats basicStats, Dictionary<StatCategory, double> distributionChances)
        {
            var pointsToDistribute = GetPointsToDistributeAmount(level, difficulty);

            var allStats = new List<Stat>();
            foreach (var category in StatsStaticInformation.basicCategories) //All Stats By baseValue
            {
                var basicValue = GetStatBasicValue(basicStats, category);
                var increasedValue = Math.Floor(pointsToDistribute * GetDistributionChanceForCategory(distributionChances, category));
                var stat = new Stat(category, basicValue + increasedValue);
                allStats.Add(stat);
            }

            return allStats;
        }

        /// <summary>
        /// Starts every basic category at its base value and then hands out the points one at a
        /// time. Each point goes to a category drawn by GetRandomStatToDistribute, so the same
        /// inputs can give different stats.
        /// </summary>
        private List<Stat> GetUnitRandomStats(int level,
          int difficulty,
          BasicStats basicStats,
          Dictionary<StatCategory, double> distributionChances)
        {
            var pointsToDistribute = GetPointsToDistributeAmount(level, difficulty);

            var stats = new List<Stat>();
            foreach (var category in StatsStaticInformation.basicCategories)
            {
                stats.Add(new Stat(category, GetStatBasicValue(basicStats, category)));
            }

            for (var i = 0; i < pointsToDistribute; i++)
            {
                var statToDistribute = GetRandomStatToDistribute(distributionChances);
                stats.First(a => a.statCategory == statToDistribute).value.initialValue++;
            }

            return stats;
        }

        /// <summary>
        /// A category missing from the chances gets no distributed points, only its base value.
        /// </summary>
        private double GetDistributionChanceForCategory(Dictionary<StatCategory, double> distributionChances, StatCategory category)
        {
            if (!distributionChances.TryGetValue(category, out var value))
                return 0.0d;
            return value;
        }

        /// <summary>
        /// A category missing from the base stats is logged and counted as 0, so that stat ends up
        /// with only its distributed points.
        /// </summary>
        private double GetStatBasicValue(BasicStats basicStats, StatCategory category)
        {
            var stat = basicStats.Stats.FirstOrDefault(a => a.statCategory == category);
            if (stat != null)
            {
                return stat.GetValue();
            }

            _logger.LogError(typeof(RandomUnitProvider), $"can't find stat {category}");
            return 0.0f;
        }

        /// <summary>
        /// Weighted pick: draws a value in [0, sum of weights) and returns the first key whose
        /// running total reaches it. For {A: 1, B: 3}, a draw of 2.5 passes A (total 1) and returns
        /// B (total 4). Which key a draw maps to follows the dictionary's enumeration order. An
        /// empty dictionary skips the loop and ends in the logged None.
        /// </summary>
        private StatCategory GetRandomStatToDistribute(Dictionary<StatCategory, double> distributionChances)
        {
            var randomValue = _random.NextDouble() * distributionChances.Sum(a => a.Value);
            var accumulator = 0.0;
            foreach (var distributionChance in distributionChances)
            {
                accumulator += distributionChance.Value;
                if (randomValue > accumulator)
                {
                    continue;
                }

                return distributionChance.Key;
            }

            _logger.LogError(typeof(RandomUnitProvider), $"can't get stat to distribute from distribution chances: {distributionChances.ToText()}!");
            return StatCategory.None;
        }

        /// <summary>
        /// Points scale linearly with level and the difficulty multiplier and are floored once at
        /// the end. For example, 5 points per level, level 3 and multiplier 1.5 give floor(22.5) =
        /// 22, and level 0 gives 0.
        /// </summary>
        private int GetPointsToDistributeAmount(int level, int difficulty)
        {
            var multiplier = GetDifficultyMultiplier(difficulty);
            var pointsPerLevel = _configProvider.GameConfig.levelSettingsConfig.pendingPointsForNewLevel;
            return (int)Math.Floor(pointsPerLevel * level * multiplier);
        }

        /// <summary>
        /// Needs an exact difficulty match in difficultyPointsMultiplier; a difficulty without an
        /// entry uses 1, which leaves the points unscaled.
        /// </summary>
        private double GetDifficultyMultiplier(int difficulty)
        {
            var multipliers = _configProvider.GameConfig.botConfig.randomUnitsConfig.difficultyPointsMultiplier;
            var difficultyMultiplier = multipliers.FirstOrDefault(a => a.difficulty == difficulty);
            return difficultyMultiplier != null
              ? difficultyMultiplier.multiplier
              : 1;
        }
    }
}
