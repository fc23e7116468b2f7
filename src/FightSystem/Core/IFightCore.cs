/*
 * Declares the combat calculations an implementation must supply. Item use, repeatable over-time
 * effects and expiring effects each return a FightTurnResult; the other two members give an apply
 * time and a stat value.
 */
using System.Collections.Generic;
using GarriNix.Common.Items;
using GarriNix.Common.Stats;
using GarriNix.FightSystem.Fightables;
using GarriNix.FightSystem.Network.AfterFight;
using GarriNix.FightSystem.OvertimeEffects;

namespace GarriNix.FightSystem.Core
{
    public interface IFightCore
    {
        FightTurnResult GetItemUseResult(IFightable author, List<IFightable> targets, Item item);
        FightTurnResult GetRepeatableOverTimeEffectsUseResult(List<OverTimeEffectUseContainer> effectsContainers);
        FightTurnResult RemoveExpiredOvertimeEffects(IFightable owner);

        /// <summary>
        /// The apply time is an int in milliseconds and depends on both the fightable and the item
        /// it used.
        /// </summary>
        int GetApplyTimeInMilliseconds(IFightable fightable, Item usedItem);

        double GetFightStat(IFightable owner, StatCategory stat, DamageType type);
    }
}
