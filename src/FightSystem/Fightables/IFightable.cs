/*
 * Contract for every participant in a fight: identity and name, current stats, equipped items,
 * over-time and hit-based effects, level, combo info and fight requirements. It extends
 * ICloneable, so each implementer must also provide Clone.
 */
using System;
using System.Collections.Generic;
using GarriNix.Common.Inventory;
using GarriNix.Common.Items;
using GarriNix.Common.Stats;
using GarriNix.Common.Stats.StatsGeneration;
using GarriNix.FightSystem.Combos;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Fightables
{
    public interface IFightable : ICloneable
    {
        string GetIdentifier();
        string GetName();

        FightStats GetCurrentFightStats();

        List<Item> GetEquippedItems();
        void SetEquippedItems(List<Item> items);

        /// <summary>
        /// Takes a list of result containers and applies them to this fightable, with a stats
        /// generation provider passed in for that work.
        /// </summary>
        void ApplyResults(List<ResultContainer> results, FightStatsGenerationProvider statsGenerationProvider);

        FightOverTimeEffects GetOverTimeEffects();
        FightHitBasedEffects GetHitBasedEffects();

        RequirementsForFight GetRequirementsForFight();

        int GetLevel();
        FightComboHandler GetComboInfo();
    }
}
