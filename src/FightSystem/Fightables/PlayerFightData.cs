/*
 * Holds a player's fight state, built from common hero information and a list of equipped items.
 * It can export part of that state as a TransportedPlayer and take it back. Fight stats come from
 * the hero's basic stats with the strength-based role. ApplyResults passes each result list, in
 * order, to the stats, over-time effects, inventory, combo handler and hit-based effects. Clone
 * shares every object with the source, so both change together until one of them reassigns its
 * stats or over-time effects through transported information.
 */
using System.Collections.Generic;
using GarriNix.Attributes;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Player;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Combos;
using GarriNix.FightSystem.Items;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.Network.Communication;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Fightables
{
    public class PlayerFightData : IPvpable, ITransportableFightInformation<TransportedPlayer>
    {
        private readonly string _identificator;
        private readonly uint _level;
        private readonly CommonHeroInformation _commonHeroInformation;
        private readonly FightComboHandler _comboInfo;
        private readonly FightHitBasedEffects _hitBasedEffects;
        private readonly FightInventory _inventory;
        private FightStats _currentFightStats;
        private FightOverTimeEffects _currentOverTimeEffects;

        [Preserve]
        public PlayerFightData(
            CommonHeroInformation commonHeroInformation,
            string identificator,
            uint level,
            List<Item> equippedItems,
            FightStatsGenerationProvider statsGenerationProvider)
        {
            _identificator = identificator;
            _level = level;
            _commonHeroInformation = commonHeroInformation;


            // The inventory wraps the given list as its equipped items. The same inventory object
            // stays in place for the whole lifetime of this instance.
            _inventory = new FightInventory(equippedItems);

            _currentFightStats =
                statsGenerationProvider.GenerateFightStats(_commonHeroInformation.basicStats, UnitRole.StrengthBased);
            _currentOverTimeEffects = new FightOverTimeEffects();
            _comboInfo = new FightComboHandler(this);
            _hitBasedEffects = new FightHitBasedEffects();
        }

        /// <summary>
        /// Copies references only, so inventory, fight stats, over-time effects, combo and
        /// hit-based effects are shared with the source.
        /// </summary>
        private PlayerFightData(PlayerFightData playerFightData)
        {
            _identificator = playerFightData._identificator;
            _level = playerFightData._level;
            _commonHeroInformation = playerFightData._commonHeroInformation;
            _inventory = playerFightData._inventory;

            _currentFightStats = playerFightData._currentFightStats;
            _currentOverTimeEffects = playerFightData._currentOverTimeEffects;
            _hitBasedEffects = playerFightData._hitBasedEffects;
            _comboInfo = playerFightData._comboInfo;
        }

        public void SetEquippedItems(List<Item> items)
        {
            // This sets the list on the existing inventory instead of replacing the inventory.
            // Clones that share the inventory therefore see the new items too.
            _inventory.equippedItems = items;
        }

        public void ApplyResults(List<ResultContainer> results, FightStatsGenerationProvider statsGenerationProvider)
        {
            // Equipped items take part in the stat results and, unlike a mob's, the inventory
            // processes the results itself. A level above int.MaxValue wraps to a negative number
            // unless overflow checking is on.
            _currentFightStats.ApplyResults(results, _inventory.equippedItems, (int)_level, statsGenerationProvider);
            _currentOverTimeEffects.ApplyResults(results);
            _inventory.ApplyResults(results);
            _comboInfo.ApplyResults(results);
            _hitBasedEffects.ApplyResults(results);
        }

        public string GetIdentifier()
        {
            return _identificator;
        }

        public string GetName()
        {
            return _commonHeroInformation.name;
        }

        public FightStats GetCurrentFightStats()
        {
            return _currentFightStats;
        }

        public List<Item> GetEquippedItems()
        {
            return _inventory.equippedItems;
        }

        public FightHitBasedEffects GetHitBasedEffects()
        {
            return _hitBasedEffects;
        }

        public RequirementsForFight GetRequirementsForFight()
        {
            // Players carry no fight requirements, so this always returns null.
            return null;
        }

        public int GetLevel()
        {
            return (int)_level;
        }

        public FightComboHandler GetComboInfo()
        {
            return _comboInfo;
        }

        public FightOverTimeEffects GetOverTimeEffects()
        {
            return _currentOverTimeEffects;
        }

        public object Clone()
        {
            return new PlayerFightData(this);
        }

        public TransportedPlayer GetInformationToTransport()
        {
            // Only the identifier, fight stats and over-time effects are packaged. The inventory,
            // combo handler and hit-based effects stay with this instance.
            return new TransportedPlayer()
            {
                Identifier = _identificator,
                currentPlayerFightStats = _currentFightStats,
                currentOverTimeEffects = _currentOverTimeEffects
            };
        }

        public void ApplyTransportedInformation(TransportedPlayer information)
        {
            // Strings are compared by value, and information for a different identifier is ignored
            // with no change. Two null identifiers count as a match.
            if (information.Identifier != _identificator)
                return;

            // Both fields are reassigned, not updated in place. From here on, a clone made earlier
            // no longer holds the same stats and over-time effects as this instance.
            _currentFightStats = information.currentPlayerFightStats;
            _currentOverTimeEffects = information.currentOverTimeEffects;
        }

        public CommonHeroInformation GetLookOfFighter()
        {
            // The hero information that supplied the name and basic stats also serves as the
            // fighter's look.
            return _commonHeroInformation;
        }
    }
}
