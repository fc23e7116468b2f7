/*
 * Builds a mob's fight state from an item's look, stats, info and inventory components, and
 * exposes that state through the IFightable getters. The constructor turns the basic stats into
 * strength-based fight stats and creates a combo handler that receives this instance. ApplyResults
 * passes each result list, in order, to the fight stats (together with the equipped items and
 * level), then the over-time effects, the combo handler and the hit-based effects. Clone returns a
 * copy that shares most state with the source but starts with empty over-time effects.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Items.Component;
using GarriNix.Common.Mobs;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Combos;
using GarriNix.FightSystem.Items;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Fightables
{
    public class MobFightData : IFightable
    {
        private readonly int _level;
        private readonly LookComponent _mobLook;
        private readonly UnitInfoComponent _info;
        private readonly string _tagGroupOfContent;
        private readonly BasicStats _basicStats;

        private readonly FightOverTimeEffects _currentOverTimeEffects;
        private readonly FightComboHandler _comboInfo;
        private readonly FightHitBasedEffects _hitBasedEffects;

        private FightInventory _inventory;
        private readonly string _name;
        private readonly FightStats _currentFightStats;

        private readonly MobCategory _category;
        private readonly RequirementsForFight _requirementsForFight;

        [Preserve]
        public MobFightData(Item unit, FightStatsGenerationProvider fightStatsGenerationProvider)
        {
            var mobLook = unit.GetComponent<LookComponent>();
            var mobBasicStats = unit.GetComponent<UnitStatsComponent>();
            var mobInventory = unit.GetComponent<InventoryComponent>();
            var mobInfo = unit.GetComponent<UnitInfoComponent>();
            // This is read before the component check, so the requirements are kept even when the
            // other components are missing. They are null when the item has no requirements
            // component.
            _requirementsForFight = unit.GetComponent<RequirementsForFightComponent>()?.requirements;


            // A missing inventory component, or one with no inventory, gives the mob an empty item
            // list.
            var inventory = mobInventory?.inventory != null ? mobInventory.inventory.items : new List<Item>();

            // If the look, stats or info component is missing, every field except the requirements
            // stays null or zero. The getters then return those defaults, and ApplyResults would
            // reach null fields.
            if (mobLook != null && mobBasicStats != null && mobInfo != null)
            {
                _level = mobInfo.level;
                _basicStats = mobBasicStats.stats;
                _tagGroupOfContent = string.Empty;
                _mobLook = mobLook;
                _info = mobInfo;
                _name = unit.name;

                _inventory = new FightInventory(inventory);
                _currentOverTimeEffects = new FightOverTimeEffects();
                _hitBasedEffects = new FightHitBasedEffects();
                // This must come after _basicStats is set, because the generation reads it. Every
                // mob is generated with the strength-based role.
                _currentFightStats = fightStatsGenerationProvider.GenerateFightStats(_basicStats,
                    UnitRole.StrengthBased);

                // The handler receives this original instance. A clone reuses the same handler, so
                // the handler stays tied to the original instance.
                _comboInfo = new FightComboHandler(this);
                _category = mobInfo.category;
            }
        }


        /// <summary>
        /// The copy shares info, combo, fight stats, hit-based effects and inventory with the source,
        /// so results applied to either change both. Over-time effects start empty.
        /// </summary>
        private MobFightData(MobFightData mobFightData)
        {
            _level = mobFightData._level;
            _mobLook = mobFightData._mobLook;
            _info = mobFightData._info;
            _name = mobFightData._name;
            _requirementsForFight = mobFightData._requirementsForFight;
            _tagGroupOfContent = mobFightData._tagGroupOfContent;
            _basicStats = mobFightData._basicStats;

            _currentFightStats = mobFightData._currentFightStats;
            _currentOverTimeEffects = new FightOverTimeEffects();
            _hitBasedEffects = mobFightData._hitBasedEffects;
            _comboInfo = mobFightData._comboInfo;

            _inventory = mobFightData._inventory;

            _category = mobFightData._category;
        }

        public string GetIdentifier()
        {
            // The identifier is empty unless the info component is a MobInfoComponent. In that
            // case it is that component's uniqueId, which may itself be null or empty.
            string uniqueMobId = "";
            if (_info is MobInfoComponent mobInfo)
                uniqueMobId = mobInfo.uniqueId;

            return uniqueMobId;
        }

        public string GetName()
        {
            return _name;
        }


        public FightStats GetCurrentFightStats()
        {
            return _currentFightStats;
        }

        public List<Item> GetEquippedItems()
        {
            return _inventory.equippedItems;
        }


        /// <summary>
        /// This replaces the inventory object instead of changing it. A clone that shared the old
        /// inventory keeps the old items and stops seeing later changes.
        /// </summary>
        public void SetEquippedItems(List<Item> items)
        {
            _inventory = new FightInventory(items);
        }

        public void ApplyResults(List<ResultContainer> results, FightStatsGenerationProvider statsGenerationProvider)
        {
            // Unlike the player version, the inventory itself is not given the results. Only the
            // stat calculation reads the equipped items.
            _currentFightStats.ApplyResults(results, _inventory.equippedItems, _level, statsGenerationProvider);
            _currentOverTimeEffects.ApplyResults(results);
            _comboInfo.ApplyResults(results);
            _hitBasedEffects.ApplyResults(results);
        }

        public FightOverTimeEffects GetOverTimeEffects()
        {
            return _currentOverTimeEffects;
        }

        public FightHitBasedEffects GetHitBasedEffects()
        {
            return _hitBasedEffects;
        }

        public RequirementsForFight GetRequirementsForFight()
        {
            return _requirementsForFight;
        }

        public int GetLevel()
        {
            return _level;
        }

        public FightComboHandler GetComboInfo()
        {
            return _comboInfo;
        }

        public object Clone()
        {
            return new MobFightData(this);
        }

        public MobCategory GetCategory()
        {
            return _category;
        }

        public LookComponent GetLookOfFighter()
        {
            return _mobLook;
        }
    }
}
